/// <summary>
/// Record pairing a host with a path that defaults to null when omitted.
/// </summary>
sealed record NamePair2(string Host, string Path = null);
