/// <summary>
/// Pairs a ValueSource with a byte tag. The one-argument constructor leaves Tag at 0, and the
/// two-argument constructor sets the source through it before setting the tag.
/// </summary>
internal sealed class TaggedValue2
{
	public readonly ValueSource Source;
	public readonly byte Tag;

	public TaggedValue2(ValueSource source)
	{
		Source = source;
	}

	public TaggedValue2(ValueSource source, byte tag)
		: this(source)
	{
		Tag = tag;
	}
}
