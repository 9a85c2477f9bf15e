/// <summary>
/// Write takes an array range and Read takes a span; both return a count.
/// </summary>
internal interface IBufferSink
{
	void Attach(Payload4 payload);

	DigestBase Current();

	int Write(byte[] buffer, int offset, int count);

	int Read(System.Span<byte> output);
}
