/// <summary>
/// Builds a framed header: the base gets the Framed fill mode, then buffer bytes 5 and 6 get
/// samplesPerSecond low byte first (44100 gives 0x44, 0xAC), byte 7 gets bitsPerSample, byte 8 gets
/// channels, and UpdateHeader runs last.
/// </summary>
internal sealed class FramedMessage : PacketHeader8
{
	public FramedMessage(ConnectionContext structure, AccessFlags persistence, byte version, byte reserved, ushort samplesPerSecond, byte bitsPerSample, int numberOfChannelBytes, byte numberOfChannels, byte waveFormatSubType, bool createNew, bool isLittleEndian)
		: base(structure, persistence, version, reserved, PacketHeader8.FillMode.Framed, numberOfChannelBytes, waveFormatSubType, createNew, isLittleEndian)
	{
		GetBuffer()[5] = (byte)samplesPerSecond;
		GetBuffer()[6] = (byte)(samplesPerSecond >> 8);
		GetBuffer()[7] = bitsPerSample;
		GetBuffer()[8] = numberOfChannels;
		UpdateHeader();
	}
}
