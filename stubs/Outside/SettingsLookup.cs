// Stand-in for the outside activation server's records (the party that tells, per site, what a
// site's activation covers). Plain: it knows no site, so every lookup finds no record and callers
// take their fallback. It contacts nothing.

/// <summary>The activation records of the sites, as the activation server keeps them.</summary>
internal static class SettingsLookup
{
    internal static ServerInfo GetActivationStatusRecord(int siteId)
    {
        return null;
    }

    /// <summary>The system report's name for the lookup, by profile number.</summary>
    internal static ServerInfo Find(ProfileId id)
    {
        return GetActivationStatusRecord((int)id);
    }
}

/// <summary>One site's activation record: the kind of content its addresses are named for.</summary>
internal sealed class ServerInfo
{
    private readonly ContentKind2 contentKind;

    internal ContentKind2 GetContentKind()
    {
        return contentKind;
    }
}
