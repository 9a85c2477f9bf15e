/// <summary>
/// Working storage for an IStreamCodec: initialized and finalized flags, a 96-word state, 8 hash
/// words, a 12-word block and five static lookup tables.
/// </summary>
internal sealed class HashEngine : IStreamCodec
{
	private bool initialized;

	private bool finalized;

	private uint[] state = new uint[96];

	private uint[] hashWords = new uint[8];

	private uint[] block = new uint[12];

	private static readonly uint[] rotationTable;

	private static readonly uint[] shiftTable;

	private static readonly uint[] offsetTable;

	private static readonly uint[] sizeTable;

	private static readonly uint[] constantTable;
}
