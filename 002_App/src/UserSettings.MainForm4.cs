using System.Collections.Generic;

/// <summary>
/// The user's saved settings. This part holds the display unit and decimals chosen for an entry of
/// the tune, by the entry's id.
/// </summary>
internal sealed partial class UserSettings
{
    internal readonly Dictionary<int, DiagnosticInfo> EntryDisplay = new Dictionary<int, DiagnosticInfo>();

    internal bool TryGetValue(int id, out DiagnosticInfo info)
    {
        return EntryDisplay.TryGetValue(id, out info);
    }
}
