/*
 * Modification-detection packet holding a digest, either read from input into 20 bytes or taken
 * from a caller's code.
 */
using System;

sealed class ModificationDetection : MessageHandlerBase
{
	private readonly byte[] digest;

	internal ModificationDetection(BinaryInput input, bool isDefiniteLength)
		: base(PacketTag.ModificationDetectionCode, isDefiniteLength)
	{
		// A null input is rejected before any byte is read.
		if (input == null)
		{
			throw new ArgumentNullException(StringResolver2.Get(-1666486391));
		}
		digest = new byte[20];
		input.ReadFully(digest);
	}

	public ModificationDetection(byte[] authCode)
		: base(PacketTag.ModificationDetectionCode)
	{
		if (authCode == null)
		{
			throw new ArgumentNullException(StringResolver2.Get(-1666486380));
		}
		digest = HashHelper2.Clone(authCode);
	}
}
