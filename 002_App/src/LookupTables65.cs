/*
 * Fills two case-insensitive string-keyed maps once, when the class is first used. A first pass
 * registers each name together with a list of related values, and a second pass registers groups
 * of those same names under an integer. Names are fetched from StringCache by numeric id, and the
 * second pass refers to first-pass names by repeating their ids. Every id in the integer groups
 * was already registered in the first pass, while many first-pass names belong to no group.
 */
using System;
using System.Collections.Generic;

internal static partial class LookupTables65
{
    /// <summary>
    /// Maps one string to another string, ignoring letter case.
    /// </summary>
    private static readonly Dictionary<string, string> nameMap;
    /// <summary>
    /// Maps a string to an integer, also ignoring letter case.
    /// </summary>
    private static readonly Dictionary<string, int> sizeMap;

    /// <summary>
    /// Runs once, before the class is first used; an exception from any lookup or Register call
    /// here leaves the type unusable for the rest of the process.
    /// </summary>
    static LookupTables65()
    {
        // Both maps use OrdinalIgnoreCase, so names that differ only in letter case count as the
        // same key; they are created here, ahead of every registration below.
        nameMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        sizeMap = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        // Each call passes a name and an object array; the arrays mix further StringCache strings
        // with constants from other classes, and their length ranges from zero to ten.
        Register(StringCache.LookupString(-1645082793), new object[] { StringCache.LookupString(-1644766855) });
        // These three calls share one shape: a LookupKeys constant followed by eight OidRegistry4
        // entries in a fixed order that is not ascending (27, 32, 29, 26, 31, 28, 30, 33 here),
        // and each later call repeats that pattern shifted by nine.
        Register(StringCache.LookupString(-1644695387), new object[] { LookupKeys.FirstKey, OidRegistry4.OidEntry27, OidRegistry4.OidEntry32, OidRegistry4.OidEntry29, OidRegistry4.OidEntry26, OidRegistry4.OidEntry31, OidRegistry4.OidEntry28, OidRegistry4.OidEntry30, OidRegistry4.OidEntry33 });
        Register(StringCache.LookupString(-1644695336), new object[] { LookupKeys.SecondKey, OidRegistry4.OidEntry36, OidRegistry4.OidEntry41, OidRegistry4.OidEntry38, OidRegistry4.OidEntry35, OidRegistry4.OidEntry40, OidRegistry4.OidEntry37, OidRegistry4.OidEntry39, OidRegistry4.OidEntry42 });
        Register(StringCache.LookupString(-1644695345), new object[] { LookupKeys.ThirdKey, OidRegistry4.OidEntry45, OidRegistry4.OidEntry50, OidRegistry4.OidEntry47, OidRegistry4.OidEntry44, OidRegistry4.OidEntry49, OidRegistry4.OidEntry46, OidRegistry4.OidEntry48, OidRegistry4.OidEntry51 });
        // Array.Empty<object>() gives a name with no related values and avoids allocating a new
        // empty array for each such call.
        Register(StringCache.LookupString(-1644728539), Array.Empty<object>());
        // These three calls carry ten NodeCatalog entries each, and the thirty entries are all
        // distinct across the three lists.
        Register(StringCache.LookupString(-1644927979), new object[] { NodeCatalog.DisplayNode, NodeCatalog.LocaleNode, NodeCatalog.CacheNode, NodeCatalog.CursorNode, NodeCatalog.BaseNode, NodeCatalog.PermissionNode, NodeCatalog.SessionNode, NodeCatalog.HookNode, NodeCatalog.MediaNode, NodeCatalog.ClockNode });
        Register(StringCache.LookupString(-1644927989), new object[] { NodeCatalog.FrameNode, NodeCatalog.ScreenNode, NodeCatalog.GraphicsNode, NodeCatalog.ProxyNode, NodeCatalog.FontNode, NodeCatalog.CookieNode, NodeCatalog.PluginNode, NodeCatalog.EventNode, NodeCatalog.MemoryNode, NodeCatalog.HistoryNode });
        Register(StringCache.LookupString(-1644927943), new object[] { NodeCatalog.StorageNode, NodeCatalog.SensorNode, NodeCatalog.InputNode, NodeCatalog.LayoutNode, NodeCatalog.DnsNode, NodeCatalog.PowerNode, NodeCatalog.ExtensionNode, NodeCatalog.WindowNode, NodeCatalog.NetworkNode, NodeCatalog.KeyboardNode });
        Register(StringCache.LookupString(-1644695372), new object[] { StringCache.LookupString(-1644925052), ObjectIdentifiers2.SeventhOidA2 });
        Register(StringCache.LookupString(-1644757026), new object[] { StringCache.LookupString(-1644766865) });
        // These three calls pair LabelSet labels: first with fourth, second with fifth, third with
        // sixth.
        Register(StringCache.LookupString(-1644927953), new object[] { LabelSet.FirstLabel, LabelSet.FourthLabel });
        Register(StringCache.LookupString(-1644927911), new object[] { LabelSet.SecondLabel, LabelSet.FifthLabel });
        Register(StringCache.LookupString(-1644927925), new object[] { LabelSet.ThirdLabel, LabelSet.SixthLabel });
        Register(StringCache.LookupString(-1644767174), new object[] { ObjectIdentifiers2.FourthOidB });
        Register(StringCache.LookupString(-1644729730), Array.Empty<object>());
        Register(StringCache.LookupString(-1644927883), Array.Empty<object>());
        // Here and in a few later calls, the value list begins with plain strings and ends with a
        // constant, such as a PathRegistry step.
        Register(StringCache.LookupString(-1644924981), new object[] { StringCache.LookupString(-1644924966), StringCache.LookupString(-1644924934), PathRegistry.Step85 });
        Register(StringCache.LookupString(-1644927896), new object[] { StringCache.LookupString(-1644927592) });
        Register(StringCache.LookupString(-1644767149), new object[] { WellKnownIdentifiers.SecondIdentifier, WellKnownIdentifiers.FourthIdentifier, WellKnownIdentifiers.FirstIdentifier, WellKnownIdentifiers.ThirdIdentifier });
        Register(StringCache.LookupString(-1644767214), new object[] { StringCache.LookupString(-1644927613), StringCache.LookupString(-1644706659), WellKnownIdentifiers.FifthIdentifier, PathRegistry.Step77 });
        Register(StringCache.LookupString(-1644695358), new object[] { PathRegistry.Step31 });
        Register(StringCache.LookupString(-1644925428), new object[] { StringCache.LookupString(-1644925413), StringCache.LookupString(-1644925380), NameKeys.PrimaryName });
        Register(StringCache.LookupString(-1644927566), Array.Empty<object>());
        Register(StringCache.LookupString(-1644927578), Array.Empty<object>());
        Register(StringCache.LookupString(-1644767231), new object[] { ObjectIdentifiers2.FifthOidB });
        Register(StringCache.LookupString(-1644927526), Array.Empty<object>());
        Register(StringCache.LookupString(-1644757108), new object[] { PathRegistry.Step32, PathRegistry.Step78 });
        Register(StringCache.LookupString(-1644725887), new object[] { StringCache.LookupString(-1644932768), PathRegistry.Step33 });
        Register(StringCache.LookupString(-1644925362), new object[] { StringCache.LookupString(-1644725829) });
        Register(StringCache.LookupString(-1644725762), Array.Empty<object>());
        Register(StringCache.LookupString(-1644725955), Array.Empty<object>());
        Register(StringCache.LookupString(-1644927544), Array.Empty<object>());
        Register(StringCache.LookupString(-1644927495), Array.Empty<object>());
        Register(StringCache.LookupString(-1644757083), new object[] { ResourceKeys2.SecondaryDescriptor, ResourceKeys2.PrimaryDescriptor });
        Register(StringCache.LookupString(-1644927505), Array.Empty<object>());
        Register(StringCache.LookupString(-1644728226), Array.Empty<object>());
        Register(StringCache.LookupString(-1644726656), Array.Empty<object>());
        Register(StringCache.LookupString(-1644727949), Array.Empty<object>());
        Register(StringCache.LookupString(-1644927715), Array.Empty<object>());
        Register(StringCache.LookupString(-1644927735), Array.Empty<object>());
        Register(StringCache.LookupString(-1644927691), Array.Empty<object>());
        Register(StringCache.LookupString(-1644927712), Array.Empty<object>());
        Register(StringCache.LookupString(-1644927658), Array.Empty<object>());
        Register(StringCache.LookupString(-1644727483), Array.Empty<object>());
        Register(StringCache.LookupString(-1644721137), Array.Empty<object>());
        Register(StringCache.LookupString(-1644720751), Array.Empty<object>());

        // In the second pass each call gives an integer and an array of names already registered
        // above; group 8 holds six names, groups 12 and 24 one each, and group 16 fifteen.
        Register(8, new string[]
        {
            StringCache.LookupString(-1644695372),
            StringCache.LookupString(-1644927883),
            StringCache.LookupString(-1644767149),
            StringCache.LookupString(-1644767214),
            StringCache.LookupString(-1644695358),
            StringCache.LookupString(-1644927495)
        });
        Register(12, new string[]
        {
            StringCache.LookupString(-1644924981)
        });
        // No id appears in more than one of the four groups, and none repeats inside a group.
        Register(16, new string[]
        {
            StringCache.LookupString(-1645082793),
            StringCache.LookupString(-1644695387),
            StringCache.LookupString(-1644695336),
            StringCache.LookupString(-1644695345),
            StringCache.LookupString(-1644728539),
            StringCache.LookupString(-1644927979),
            StringCache.LookupString(-1644927989),
            StringCache.LookupString(-1644927943),
            StringCache.LookupString(-1644757026),
            StringCache.LookupString(-1644927953),
            StringCache.LookupString(-1644927911),
            StringCache.LookupString(-1644927925),
            StringCache.LookupString(-1644927526),
            StringCache.LookupString(-1644757083),
            StringCache.LookupString(-1644726656)
        });
        Register(24, new string[]
        {
            StringCache.LookupString(-1644927896)
        });
    }
}
