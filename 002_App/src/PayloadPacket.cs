/*
 * Holds a payload length and bytes over a resolver base set up with 47, 1000 retries and a timeout
 * of 200.
 */
using System.Runtime.CompilerServices;

internal sealed class PayloadPacket : ResolverBase2<byte[]>
{
	public ushort PayloadLength;

	public byte[] PayloadBytes;

	public PayloadPacket()
		: base(47)
	{
		SetRetryCount(1000);
		SetTimeout(200);
	}
}
