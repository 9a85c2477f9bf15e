/// <summary>
/// Call Begin, then Update, then Finish; Length tells how much Finish writes.
/// </summary>
internal interface IStreamProcessor
{
	void Begin(KeyBase2 key);

	int Length();

	void Update(KeyBase2 key, byte[] data, int offset);

	void Finish(KeyBase2 key, System.Span<byte> output);
}
