/// <summary>
/// String collection tied to ClassRuntime.TaggedString that stores a byte tag and a flag.
/// </summary>
internal sealed class ByteTaggedText : CollectionBase<string>
{
	public bool IsFlagged;

	private readonly byte _tag;

	public ByteTaggedText(byte tag, bool isFlagged)
		: base(ClassRuntime.TaggedString)
	{
		IsFlagged = isFlagged;
		_tag = tag;
	}
}
