/// <summary>
/// Holds two static string tables, filled once through StringResolver2 in the static constructor,
/// which the runtime runs before the type is first used. The primary table has 41 entries and the
/// secondary 5, stored in the listed order, so any index into them depends on that order. Three ids
/// appear twice in the primary table, so those lookups run twice and fill two separate positions
/// each. If a lookup throws, the runtime reports it as a type initialization exception and the type
/// cannot be used afterwards.
/// </summary>
internal abstract class ResourceNames
{
    private static readonly string[] primaryNames;
    private static readonly string[] secondaryNames;

    static ResourceNames()
    {
        primaryNames = new string[]
        {
            StringResolver2.Get(-1666458827), StringResolver2.Get(-1666458939), StringResolver2.Get(-1666458923),
            StringResolver2.Get(-1666458907), StringResolver2.Get(-1666458891), StringResolver2.Get(-1666459003),
            StringResolver2.Get(-1666458987), StringResolver2.Get(-1666458971), StringResolver2.Get(-1666458955),
            StringResolver2.Get(-1666459067), StringResolver2.Get(-1666459051), StringResolver2.Get(-1666459035),
            StringResolver2.Get(-1666459019), StringResolver2.Get(-1666459131), StringResolver2.Get(-1666458683),
            StringResolver2.Get(-1666458667), StringResolver2.Get(-1666458651), StringResolver2.Get(-1666458635),
            StringResolver2.Get(-1666458747), StringResolver2.Get(-1666458731), StringResolver2.Get(-1666458715),
            StringResolver2.Get(-1666458699), StringResolver2.Get(-1666458811), StringResolver2.Get(-1666458795),
            StringResolver2.Get(-1666458779), StringResolver2.Get(-1666469174), StringResolver2.Get(-1666469214),
            StringResolver2.Get(-1666469298), StringResolver2.Get(-1666595655), StringResolver2.Get(-1666595770),
            StringResolver2.Get(-1666469174), StringResolver2.Get(-1666469214), StringResolver2.Get(-1666469298),
            StringResolver2.Get(-1666960491), StringResolver2.Get(-1666961302), StringResolver2.Get(-1666961397),
            StringResolver2.Get(-1666961364), StringResolver2.Get(-1666960595), StringResolver2.Get(-1666960685),
            StringResolver2.Get(-1666960647), StringResolver2.Get(-1666968602)
        };
        secondaryNames = new string[]
        {
            StringResolver2.Get(-1666619143), StringResolver2.Get(-1666619255), StringResolver2.Get(-1666619239),
            StringResolver2.Get(-1666619223), StringResolver2.Get(-1666619207)
        };
    }
}
