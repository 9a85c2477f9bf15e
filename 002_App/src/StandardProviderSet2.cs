/// <summary>
/// Registry for profile id 33020 that adds two providers, each built on fresh DefaultParameters.
/// </summary>
sealed class StandardProviderSet2 : RegistryBase
{
    public StandardProviderSet2()
        : base((ProfileId)33020)
    {
        AddProvider((EvaluatorBase)new ReferenceWrapper(new DefaultParameters()));
        AddProvider((TableAccessor)new WrappedSource3(new DefaultParameters()));
    }
}
