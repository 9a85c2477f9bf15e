/// <summary>
/// Marks a ratio between two scales (UnitRatio); nothing in the tree calls a member through it.
/// </summary>
internal interface lzs
{
}
