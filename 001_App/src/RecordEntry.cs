/// <summary>
/// Reads one record spanning 16 bytes from a BinaryChannel at a given position. It reads a 2-byte
/// Id at +0, Kind from 2 bytes at +2, two 2-byte values at +4 and +6, a 4-byte Offset at +8, and a
/// 4-byte Length at +12. When FlagChecker.dwrc flags the Kind, the four bytes at +4 first go
/// through the decryptor, and X and Y are read from its output.
/// </summary>
internal sealed class RecordEntry
{
	public readonly ushort Id;
	public readonly ArchiveKind Kind;
	public readonly float X;
	public readonly float Y;
	public readonly uint Offset;
	public readonly uint Length;

	public RecordEntry(BinaryChannel reader, uint position, Decryptor decryptor)
	{
		Id = (ushort)reader.__nc6ee9522f927c6b8e510fe7a(position, 2, false);
		// Two bytes are read, but the cast to byte keeps only the low 8 bits. For example, a read
		// value of 0x0103 becomes Kind 3.
		Kind = (ArchiveKind)(byte)reader.__nc6ee9522f927c6b8e510fe7a(position + 2u, 2, false);
		bool encrypted = FlagChecker.dwrc(Kind);
		if (encrypted)
		{
			// Only the four bytes that hold X and Y are fetched raw for this path. Id, Kind,
			// Offset and Length are read directly in both branches.
			byte[] raw = ((BinaryReaderAdapter)reader).__n2ad081c0634378d31f6bb306(position + 4u, 4);
			// The decryptor receives the absolute position of those bytes, not 0, along with the
			// bytes themselves and the number 2.
			byte[] plain = decryptor.avey(position + 4u, raw, 2);
			// The output is wrapped in a new reader that starts at 0, so X and Y come from offsets
			// 0 and 2 of it rather than +4 and +6.
			FloatReader plainReader = new FloatReader(0L, plain, reader.__nc6ee9522f927c6b8e510fe7a());
			// X and Y are floats, but the ushort cast means they always hold whole numbers from 0
			// to 65535.
			X = (ushort)plainReader.__nc6ee9522f927c6b8e510fe7a(0L, 2, false);
			Y = (ushort)plainReader.__nc6ee9522f927c6b8e510fe7a(2L, 2, false);
		}
		else
		{
			X = (ushort)reader.__nc6ee9522f927c6b8e510fe7a(position + 4u, 2, false);
			Y = (ushort)reader.__nc6ee9522f927c6b8e510fe7a(position + 6u, 2, false);
		}
		Offset = (uint)reader.__nc6ee9522f927c6b8e510fe7a(position + 8u, 4, false);
		Length = (uint)reader.__nc6ee9522f927c6b8e510fe7a(position + 12u, 4, false);
	}
}
