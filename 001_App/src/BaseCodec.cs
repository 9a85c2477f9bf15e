/// <summary>
/// Two symbol sets allow alternate output alphabets.
/// </summary>
internal sealed class BaseCodec : IStreamWriter
{
	private static readonly char[] symbols;

	private static readonly char[] altSymbols;

	protected readonly byte[] InputBuffer;

	protected readonly byte[] OutputBuffer;
}
