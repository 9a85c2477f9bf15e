/// <summary>The encoder a ConnectionOptions16 holds (missing from the tree; no caller uses a member of it).</summary>
internal sealed class ByteEncoder
{
}
