/// <summary>
/// Byte-backed mode. OnDemand is 0 and so the default; Launch is 1.
/// </summary>
internal enum LoadMode : byte
{
    OnDemand,
    Launch
}
