/// <summary>
/// Wraps text in a NamedSource2; the private constructor takes an existing source.
/// </summary>
internal sealed class WrappedText : IdentifiedObject {
	private readonly NamedSource2 source;
	private WrappedText(NamedSource2 source)
	{
		this.source = source;
	}
	public WrappedText(string text)
		: this(new NamedSource2(text))
	{
	}
}
