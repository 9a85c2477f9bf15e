/// <summary>One packet listed by a ConnectionOptions16 (missing from the tree; no caller uses a member of it).</summary>
public sealed class PacketRecord
{
}
