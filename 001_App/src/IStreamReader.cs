/// <summary>
/// Check IsEmpty or Available before calling ReadInto.
/// </summary>
internal interface IStreamReader
{
	bool IsEmpty();

	byte[] Snapshot();

	int ReadInto(System.Span<byte> output);

	int Available();
}
