/*
 * A ManifestBase holding eight settings values in debugger-hidden fields, filled through
 * overloaded SetFirst, SetSecond and SetThird setters. One constructor takes each value directly;
 * the other reads another ManifestBase through its getters. The compiler picks each setter
 * overload from the argument's type, so changing a parameter's type changes which overload is
 * called.
 */
using System.Diagnostics;

internal sealed partial class SettingsSnapshot : ManifestBase {
    /// <summary>
    /// DebuggerBrowsable(Never) keeps each of these fields out of debugger variable windows.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _BCP_802_03;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _BCP_802_11;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte[] _EcoConfigData;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _EcoLinkMap;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EcoSupport;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EFMAdmin;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _EFMLock;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _HashKey;

    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    public SettingsSnapshot(
        string BCP_802_03,
        string BCP_802_11,
        byte[] EcoConfigData,
        string EcoLinkMap,
        int EcoSupport,
        int EFMAdmin,
        bool EFMLock,
        int HashKey) {
        // Calls follow the parameter order: SetFirst takes the string, byte array, int and bool
        // values, SetSecond and SetThird each take a string and an int.
        SetFirst(BCP_802_03);
        SetSecond(BCP_802_11);
        SetFirst(EcoConfigData);
        SetThird(EcoLinkMap);
        SetFirst(EcoSupport);
        SetSecond(EFMAdmin);
        SetFirst(EFMLock);
        SetThird(HashKey);
    }

    /// <summary>
    /// Initializes a new instance.
    /// </summary>
    public SettingsSnapshot(ManifestBase source) {
        // Reads the source only through its three getters, in the same setter order as the other
        // constructor; a null source makes the first call throw NullReferenceException.
        SetFirst(source.__naa3734bdab6fa7e9d0ee4882());
        SetSecond(source.__n1ee62a8c9c941132e050c147());
        SetFirst(source.__naa3734bdab6fa7e9d0ee4882());
        SetThird(source.__n18125b07b39d5c284d7b7b5a());
        SetFirst(source.__naa3734bdab6fa7e9d0ee4882());
        SetSecond(source.__n1ee62a8c9c941132e050c147());
        SetFirst(source.__naa3734bdab6fa7e9d0ee4882());
        SetThird(source.__n18125b07b39d5c284d7b7b5a());
    }
}
