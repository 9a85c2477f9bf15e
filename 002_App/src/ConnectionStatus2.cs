/// <summary>The status a ConnectionOptions16 holds (missing from the tree; no caller names a value).</summary>
internal enum ConnectionStatus2
{
}
