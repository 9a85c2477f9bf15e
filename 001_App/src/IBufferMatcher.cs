/// <summary>
/// Tests a whole byte array, or an offset-and-count slice of one, for a match.
/// </summary>
internal interface IBufferMatcher
{
	bool Contains(byte[] data);

	bool ContainsRange(byte[] data, int offset, int count);
}
