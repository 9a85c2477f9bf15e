/// <summary>
/// Copies six values from an existing ParametersHolder into the base and keeps three EncodedText
/// values, which may be null since none is checked.
/// </summary>
internal sealed class ChainedAccessor : ParametersHolder
{
    private readonly EncodedText first;

    private readonly EncodedText second;

    private readonly EncodedText third;

    public ChainedAccessor(ParametersHolder source, EncodedText firstText, EncodedText secondText, EncodedText thirdText) : base(source.aevz(), source.eook(), source.gddu(), source.gddv(), source.eool(), source.gddw())
    {
        first = firstText;
        second = secondText;
        third = thirdText;
    }
}
