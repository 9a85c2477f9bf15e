/*
 * Holds mutable header fields of a packet and sets up its resolver base with 18, a retry count of
 * 1000 and a timeout of 200.
 */
using System.Runtime.CompilerServices;

internal sealed partial class HeaderPacket : ResolverBase2<byte[]>
{
	public byte HeaderVersion;

	public HeaderKind HeaderAlgorithm;

	public byte HeaderFlags;

	public ushort HeaderLength;

	public uint HeaderChecksum;

	public byte[] HeaderPayload;

	public HeaderPacket()
		: base(18)
	{
		SetRetryCount(1000);
		SetTimeout(200);
	}
}
