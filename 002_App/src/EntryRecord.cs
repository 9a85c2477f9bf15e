using System.Collections.Generic;

/// <summary>
/// One entry of the tune data store (missing from the tree, written from its callers): its name,
/// its id in the store (dirw), whether it carries an alert (gard) and the kind of value it holds
/// (dirx).
/// </summary>
internal sealed partial class EntryRecord
{
    public string Name;
    public int dirw;
    public bool gard;
    public LabeledValue2.FormatKind dirx;

    /// <summary>
    /// The ids the connected device reads back itself; a status border shows an entry with such an
    /// id in green when the comparison source holds it too.
    /// </summary>
    internal static readonly HashSet<int> DeviceIds = new HashSet<int>();

    /// <summary>The title an entry's panel shows: its name.</summary>
    public string GetTitle()
    {
        return Name;
    }

    internal static bool __un0s(int id)
    {
        return DeviceIds.Contains(id);
    }
}
