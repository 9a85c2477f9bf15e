/// <summary>
/// The state of a channel's last read (missing from the tree, written from its callers); None while
/// nothing failed.
/// </summary>
internal enum ErrorCode
{
	None
}
