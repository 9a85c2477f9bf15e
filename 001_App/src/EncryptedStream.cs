/// <summary>
/// Packet codec that holds a source, separate encryptor and decryptor nodes, key and IV bytes, and
/// reading and writing flags.
/// </summary>
internal sealed class EncryptedStream : IPacketCodec, IDockPanel
{
	protected readonly SourceHolder Source;

	protected readonly DockLayoutNode Encryptor;

	protected readonly DockLayoutNode Decryptor;

	protected readonly byte[] KeyBytes;

	protected readonly byte[] IvBytes;

	protected readonly bool IsReading;

	protected readonly bool IsWriting;
}
