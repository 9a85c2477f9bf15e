/// <summary>
/// Builds registry profile 34050 from two wrappers, each built over its own new WordBlockC.
/// </summary>
sealed class DefaultProfile11 : RegistryBase
{
    public DefaultProfile11()
    : base((ProfileId)34050)
    {
        exvr((EvaluatorBase)new BufferWrapper(new WordBlockC()));
        exvr((TableAccessor)new ByteFilterBinder(new WordBlockC()));
    }
}
