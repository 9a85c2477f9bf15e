/// <summary>
/// Wraps a one-pass signature packet and caches its GetLength value when constructed.
/// </summary>
internal sealed class CountedSource
{
	private readonly OnePassSignaturePacket packet;
	private readonly int length;
	private ByteSink sink;
	private byte lastByte;

	internal CountedSource(OnePassSignaturePacket packet)
	{
		this.packet = packet;
		length = packet.GetLength();
	}
}
