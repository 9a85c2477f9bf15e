/*
 * Builds name lookup tables once per process. Aliases turns alternative spellings into a canonical
 * name, OidNames turns an ObjectIdentifier into its canonical name, and NameOids turns a canonical
 * name back into one ObjectIdentifier. All text comes from StringResolver2.Get by integer key.
 * Each canonical name is written with the same resolver key wherever it appears: as an Aliases
 * value, an OidNames value and a NameOids key. That shared key is what ties the three tables
 * together. After the tables are filled, five fixed names and every group and token entry are
 * passed to Register, so those calls run with all three dictionaries already complete.
 */
using System;
using System.Collections.Generic;

internal static partial class NameLookup
{
    /// <summary>
    /// Maps an alternative spelling to its canonical name. The OrdinalIgnoreCase comparer makes
    /// lookups ignore letter case, so callers need not normalize case before asking. Many keys
    /// share one value; the ChannelMemberRefs.Member04 block, for example, gives four spellings of
    /// one name. Entries are set through the indexer, so two keys whose resolved strings are equal
    /// under this comparer end up as one entry holding the later value, with no exception.
    /// </summary>
    private static readonly Dictionary<string, string> Aliases;
    /// <summary>
    /// Maps an identifier to its canonical name. No comparer is passed, so keys match by the
    /// ObjectIdentifier type's own equality. Several identifiers can share one name:
    /// ChannelMemberRefs.Member02, SettingKeys.Setting01 and SettingKeys.Setting03 all map to the
    /// same canonical name, so this table is many-to-one.
    /// </summary>
    private static readonly Dictionary<ObjectIdentifier, string> OidNames;
    /// <summary>
    /// Case-insensitive set of names, using the same comparer as Aliases. Nothing in this
    /// constructor adds to it directly; it is created before the Register calls at the end.
    /// </summary>
    private static readonly HashSet<string> Registered;
    /// <summary>
    /// Maps a canonical name to an identifier: the reverse direction of OidNames, but not an exact
    /// mirror. Where a name has several identifiers in OidNames, only the first one listed in its
    /// block is stored here. Six different names all lead to ChannelMemberRefs.Member09, while
    /// OidNames gives that identifier just one of them. Every name that OidNames produces does have
    /// an entry here.
    /// </summary>
    private static readonly Dictionary<string, ObjectIdentifier> NameOids;

    /// <summary>
    /// The runtime runs this once, before the first use of any NameLookup member, and only one
    /// thread executes it. Every table is filled through the indexer, which adds a key or replaces
    /// its value, so a duplicate key never throws and the later write wins. If any resolver call,
    /// referenced field or Register call throws, the type initializer fails, and every later use of
    /// NameLookup throws TypeInitializationException.
    /// </summary>
    static NameLookup()
    {
        // Ordinal case-insensitive comparison matches character values with case folded. Results
        // do not depend on the current thread culture, so the same spellings match regardless of
        // locale settings.
        Aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        // No comparer here: identifier keys rely on the ObjectIdentifier type's default equality,
        // so two distinct instances match only if that type treats them as equal.
        OidNames = new Dictionary<ObjectIdentifier, string>();
        Registered = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        // Same comparer as Aliases, so a canonical name read from Aliases can be passed straight
        // to NameOids even if a caller changed its letter case along the way.
        NameOids = new Dictionary<string, ObjectIdentifier>(StringComparer.OrdinalIgnoreCase);

        // A typical block lists alias spellings first, then the identifiers that share the same
        // canonical name. Tracing this one: either spelling returns name N from Aliases; N is a
        // NameOids key mapping to ChannelMemberRefs.Member01; and OidNames[Member01] returns N
        // again. The chain spelling → name → identifier → name therefore closes on itself.
        Aliases[StringResolver2.Get(-1666544393)] = StringResolver2.Get(-1666601094);
        Aliases[StringResolver2.Get(-1666544420)] = StringResolver2.Get(-1666601094);
        OidNames[ChannelMemberRefs.Member01] = StringResolver2.Get(-1666601094);
        // This name is reached from two spellings and three identifiers (Member02, Setting01,
        // Setting03). NameOids stores only ChannelMemberRefs.Member02 for it. Starting from
        // SettingKeys.Setting01, name then identifier returns Member02, not Setting01, so a round
        // trip through the name does not recover the starting identifier here.
        Aliases[StringResolver2.Get(-1666601205)] = StringResolver2.Get(-1666601188);
        Aliases[StringResolver2.Get(-1666601171)] = StringResolver2.Get(-1666601188);
        OidNames[ChannelMemberRefs.Member02] = StringResolver2.Get(-1666601188);
        OidNames[SettingKeys.Setting01] = StringResolver2.Get(-1666601188);
        OidNames[SettingKeys.Setting03] = StringResolver2.Get(-1666601188);
        // Same shape as the block above: SettingKeys.Setting02 shares a canonical name with
        // ChannelMemberRefs.Member03, and the reverse table keeps Member03, so Setting02 does not
        // round-trip.
        Aliases[StringResolver2.Get(-1666544477)] = StringResolver2.Get(-1666601272);
        Aliases[StringResolver2.Get(-1666544504)] = StringResolver2.Get(-1666601272);
        OidNames[ChannelMemberRefs.Member03] = StringResolver2.Get(-1666601272);
        OidNames[SettingKeys.Setting02] = StringResolver2.Get(-1666601272);
        // From here through the ChannelMemberRefs.Member15 block, each name takes four spellings.
        // This one also carries SettingKeys.Setting11 in OidNames, which NameOids does not return,
        // since it keeps Member04 for this name.
        Aliases[StringResolver2.Get(-1666544531)] = StringResolver2.Get(-1666601255);
        Aliases[StringResolver2.Get(-1666544513)] = StringResolver2.Get(-1666601255);
        Aliases[StringResolver2.Get(-1666544460)] = StringResolver2.Get(-1666601255);
        Aliases[StringResolver2.Get(-1666544560)] = StringResolver2.Get(-1666601255);
        OidNames[ChannelMemberRefs.Member04] = StringResolver2.Get(-1666601255);
        OidNames[SettingKeys.Setting11] = StringResolver2.Get(-1666601255);
        // Member13, Member10, Member11 and Member12 each pair four spellings with one identifier.
        // Their NameOids entries map back to the same identifier, so these names are one-to-one in
        // both directions.
        Aliases[StringResolver2.Get(-1666543665)] = StringResolver2.Get(-1666601236);
        Aliases[StringResolver2.Get(-1666543645)] = StringResolver2.Get(-1666601236);
        Aliases[StringResolver2.Get(-1666544622)] = StringResolver2.Get(-1666601236);
        Aliases[StringResolver2.Get(-1666544592)] = StringResolver2.Get(-1666601236);
        OidNames[ChannelMemberRefs.Member13] = StringResolver2.Get(-1666601236);
        Aliases[StringResolver2.Get(-1666543691)] = StringResolver2.Get(-1666601343);
        Aliases[StringResolver2.Get(-1666543799)] = StringResolver2.Get(-1666601343);
        Aliases[StringResolver2.Get(-1666543624)] = StringResolver2.Get(-1666601343);
        Aliases[StringResolver2.Get(-1666543722)] = StringResolver2.Get(-1666601343);
        OidNames[ChannelMemberRefs.Member10] = StringResolver2.Get(-1666601343);
        Aliases[StringResolver2.Get(-1666543845)] = StringResolver2.Get(-1666601322);
        Aliases[StringResolver2.Get(-1666543825)] = StringResolver2.Get(-1666601322);
        Aliases[StringResolver2.Get(-1666543778)] = StringResolver2.Get(-1666601322);
        Aliases[StringResolver2.Get(-1666543748)] = StringResolver2.Get(-1666601322);
        OidNames[ChannelMemberRefs.Member11] = StringResolver2.Get(-1666601322);
        Aliases[StringResolver2.Get(-1666543999)] = StringResolver2.Get(-1666601301);
        Aliases[StringResolver2.Get(-1666543979)] = StringResolver2.Get(-1666601301);
        Aliases[StringResolver2.Get(-1666543932)] = StringResolver2.Get(-1666601301);
        Aliases[StringResolver2.Get(-1666543902)] = StringResolver2.Get(-1666601301);
        OidNames[ChannelMemberRefs.Member12] = StringResolver2.Get(-1666601301);
        // Member14 and Member15 close the four-spelling run. Both have matching reverse entries,
        // so they round-trip cleanly.
        Aliases[StringResolver2.Get(-1666544015)] = StringResolver2.Get(-1666601408);
        Aliases[StringResolver2.Get(-1666544118)] = StringResolver2.Get(-1666601408);
        Aliases[StringResolver2.Get(-1666543958)] = StringResolver2.Get(-1666601408);
        Aliases[StringResolver2.Get(-1666544051)] = StringResolver2.Get(-1666601408);
        OidNames[ChannelMemberRefs.Member14] = StringResolver2.Get(-1666601408);
        Aliases[StringResolver2.Get(-1666551317)] = StringResolver2.Get(-1666601382);
        Aliases[StringResolver2.Get(-1666551420)] = StringResolver2.Get(-1666601382);
        Aliases[StringResolver2.Get(-1666544092)] = StringResolver2.Get(-1666601382);
        Aliases[StringResolver2.Get(-1666551353)] = StringResolver2.Get(-1666601382);
        OidNames[ChannelMemberRefs.Member15] = StringResolver2.Get(-1666601382);
        // These four blocks pair two spellings with one KeyRegistry identifier each,
        // TertiaryEntry13 through TertiaryEntry16. Each has a matching NameOids entry, so all four
        // are one-to-one in both directions.
        Aliases[StringResolver2.Get(-1666551522)] = StringResolver2.Get(-1666601356);
        Aliases[StringResolver2.Get(-1666551394)] = StringResolver2.Get(-1666601356);
        OidNames[KeyRegistry.TertiaryEntry13] = StringResolver2.Get(-1666601356);
        Aliases[StringResolver2.Get(-1666551500)] = StringResolver2.Get(-1666601462);
        Aliases[StringResolver2.Get(-1666551362)] = StringResolver2.Get(-1666601462);
        OidNames[KeyRegistry.TertiaryEntry14] = StringResolver2.Get(-1666601462);
        Aliases[StringResolver2.Get(-1666551606)] = StringResolver2.Get(-1666601440);
        Aliases[StringResolver2.Get(-1666551458)] = StringResolver2.Get(-1666601440);
        OidNames[KeyRegistry.TertiaryEntry15] = StringResolver2.Get(-1666601440);
        Aliases[StringResolver2.Get(-1666551584)] = StringResolver2.Get(-1666601418);
        Aliases[StringResolver2.Get(-1666551426)] = StringResolver2.Get(-1666601418);
        OidNames[KeyRegistry.TertiaryEntry16] = StringResolver2.Get(-1666601418);
        // ChannelMemberRefs.Member09 block. Its third spelling is set after the OidNames entry.
        // Order inside a block matters only if two writes hit the same key, in which case the
        // later write replaces the earlier value.
        Aliases[StringResolver2.Get(-1666608692)] = StringResolver2.Get(-1666608675);
        Aliases[StringResolver2.Get(-1666599878)] = StringResolver2.Get(-1666608675);
        OidNames[ChannelMemberRefs.Member09] = StringResolver2.Get(-1666608675);
        Aliases[StringResolver2.Get(-1666499946)] = StringResolver2.Get(-1666608675);
        // The next five names take six spellings each and have no OidNames entry, yet NameOids
        // maps all five to ChannelMemberRefs.Member09. A lookup of Member09 in OidNames therefore
        // yields only the name from the block above, never one of these five.
        Aliases[StringResolver2.Get(-1666551562)] = StringResolver2.Get(-1666608658);
        Aliases[StringResolver2.Get(-1666608760)] = StringResolver2.Get(-1666608658);
        Aliases[StringResolver2.Get(-1666608734)] = StringResolver2.Get(-1666608658);
        Aliases[StringResolver2.Get(-1666608712)] = StringResolver2.Get(-1666608658);
        Aliases[StringResolver2.Get(-1666608817)] = StringResolver2.Get(-1666608658);
        Aliases[StringResolver2.Get(-1666608792)] = StringResolver2.Get(-1666608658);
        Aliases[StringResolver2.Get(-1666551665)] = StringResolver2.Get(-1666608894);
        Aliases[StringResolver2.Get(-1666608866)] = StringResolver2.Get(-1666608894);
        Aliases[StringResolver2.Get(-1666608838)] = StringResolver2.Get(-1666608894);
        Aliases[StringResolver2.Get(-1666608942)] = StringResolver2.Get(-1666608894);
        Aliases[StringResolver2.Get(-1666608917)] = StringResolver2.Get(-1666608894);
        Aliases[StringResolver2.Get(-1666609018)] = StringResolver2.Get(-1666608894);
        // Third and fourth of the five Member09-only names. The spellings resolve to these names
        // through Aliases, and then to Member09 through NameOids.
        Aliases[StringResolver2.Get(-1666551638)] = StringResolver2.Get(-1666608990);
        Aliases[StringResolver2.Get(-1666608962)] = StringResolver2.Get(-1666608990);
        Aliases[StringResolver2.Get(-1666609062)] = StringResolver2.Get(-1666608990);
        Aliases[StringResolver2.Get(-1666609038)] = StringResolver2.Get(-1666608990);
        Aliases[StringResolver2.Get(-1666609141)] = StringResolver2.Get(-1666608990);
        Aliases[StringResolver2.Get(-1666609114)] = StringResolver2.Get(-1666608990);
        Aliases[StringResolver2.Get(-1666551739)] = StringResolver2.Get(-1666608190);
        Aliases[StringResolver2.Get(-1666608162)] = StringResolver2.Get(-1666608190);
        Aliases[StringResolver2.Get(-1666608134)] = StringResolver2.Get(-1666608190);
        Aliases[StringResolver2.Get(-1666608238)] = StringResolver2.Get(-1666608190);
        Aliases[StringResolver2.Get(-1666608213)] = StringResolver2.Get(-1666608190);
        Aliases[StringResolver2.Get(-1666608314)] = StringResolver2.Get(-1666608190);
        // Last of the five names that reach ChannelMemberRefs.Member09 only through the reverse
        // table.
        Aliases[StringResolver2.Get(-1666551712)] = StringResolver2.Get(-1666608286);
        Aliases[StringResolver2.Get(-1666608258)] = StringResolver2.Get(-1666608286);
        Aliases[StringResolver2.Get(-1666608358)] = StringResolver2.Get(-1666608286);
        Aliases[StringResolver2.Get(-1666608334)] = StringResolver2.Get(-1666608286);
        Aliases[StringResolver2.Get(-1666608437)] = StringResolver2.Get(-1666608286);
        Aliases[StringResolver2.Get(-1666608410)] = StringResolver2.Get(-1666608286);
        // Three names take two spellings and one ObjectIdentifiers field each (SecondOidSecond,
        // SecondOidFirst, ThirdOidFirst). Their NameOids entries match, so each is one-to-one in
        // both directions.
        Aliases[StringResolver2.Get(-1666550828)] = StringResolver2.Get(-1666608510);
        Aliases[StringResolver2.Get(-1666551757)] = StringResolver2.Get(-1666608510);
        OidNames[ObjectIdentifiers.SecondOidSecond] = StringResolver2.Get(-1666608510);
        Aliases[StringResolver2.Get(-1666551780)] = StringResolver2.Get(-1666608487);
        Aliases[StringResolver2.Get(-1666551685)] = StringResolver2.Get(-1666608487);
        OidNames[ObjectIdentifiers.SecondOidFirst] = StringResolver2.Get(-1666608487);
        Aliases[StringResolver2.Get(-1666550900)] = StringResolver2.Get(-1666608464);
        Aliases[StringResolver2.Get(-1666550805)] = StringResolver2.Get(-1666608464);
        OidNames[ObjectIdentifiers.ThirdOidFirst] = StringResolver2.Get(-1666608464);
        // These three names take three spellings each and have no identifier in OidNames or
        // NameOids. They only normalize spelling, and a NameOids lookup with any of them finds no
        // entry.
        Aliases[StringResolver2.Get(-1666608569)] = StringResolver2.Get(-1666490875);
        Aliases[StringResolver2.Get(-1666608551)] = StringResolver2.Get(-1666490875);
        Aliases[StringResolver2.Get(-1666608533)] = StringResolver2.Get(-1666490875);
        // Second spelling-only name: three spellings, no identifier in either direction.
        Aliases[StringResolver2.Get(-1666608520)] = StringResolver2.Get(-1666608632);
        Aliases[StringResolver2.Get(-1666608612)] = StringResolver2.Get(-1666608632);
        Aliases[StringResolver2.Get(-1666608591)] = StringResolver2.Get(-1666608632);
        // Third spelling-only name: three spellings, no identifier in either direction.
        Aliases[StringResolver2.Get(-1666607670)] = StringResolver2.Get(-1666500597);
        Aliases[StringResolver2.Get(-1666607652)] = StringResolver2.Get(-1666500597);
        Aliases[StringResolver2.Get(-1666607634)] = StringResolver2.Get(-1666500597);
        // Eight spellings, the most of any name here, plus two identifiers. NameOids returns
        // NodeRegistry2.NodeJ; SettingKeys.Setting10 is not a value anywhere in the reverse table,
        // so it does not round-trip.
        Aliases[StringResolver2.Get(-1666490865)] = StringResolver2.Get(-1666607621);
        Aliases[StringResolver2.Get(-1666550859)] = StringResolver2.Get(-1666607621);
        Aliases[StringResolver2.Get(-1666607730)] = StringResolver2.Get(-1666607621);
        Aliases[StringResolver2.Get(-1666607711)] = StringResolver2.Get(-1666607621);
        Aliases[StringResolver2.Get(-1666607697)] = StringResolver2.Get(-1666607621);
        Aliases[StringResolver2.Get(-1666607682)] = StringResolver2.Get(-1666607621);
        Aliases[StringResolver2.Get(-1666550877)] = StringResolver2.Get(-1666607621);
        Aliases[StringResolver2.Get(-1666569339)] = StringResolver2.Get(-1666607621);
        OidNames[NodeRegistry2.NodeJ] = StringResolver2.Get(-1666607621);
        OidNames[SettingKeys.Setting10] = StringResolver2.Get(-1666607621);
        // KeyRegistry.TertiaryEntry01 through 04 take six spellings each, and entries 05 through
        // 08 take three. All eight map one-to-one through NameOids.
        Aliases[StringResolver2.Get(-1666607794)] = StringResolver2.Get(-1666607774);
        Aliases[StringResolver2.Get(-1666607753)] = StringResolver2.Get(-1666607774);
        Aliases[StringResolver2.Get(-1666607860)] = StringResolver2.Get(-1666607774);
        Aliases[StringResolver2.Get(-1666607843)] = StringResolver2.Get(-1666607774);
        Aliases[StringResolver2.Get(-1666550969)] = StringResolver2.Get(-1666607774);
        Aliases[StringResolver2.Get(-1666607825)] = StringResolver2.Get(-1666607774);
        OidNames[KeyRegistry.TertiaryEntry01] = StringResolver2.Get(-1666607774);
        Aliases[StringResolver2.Get(-1666607932)] = StringResolver2.Get(-1666607912);
        Aliases[StringResolver2.Get(-1666607891)] = StringResolver2.Get(-1666607912);
        Aliases[StringResolver2.Get(-1666607998)] = StringResolver2.Get(-1666607912);
        Aliases[StringResolver2.Get(-1666607981)] = StringResolver2.Get(-1666607912);
        Aliases[StringResolver2.Get(-1666550949)] = StringResolver2.Get(-1666607912);
        Aliases[StringResolver2.Get(-1666607963)] = StringResolver2.Get(-1666607912);
        OidNames[KeyRegistry.TertiaryEntry02] = StringResolver2.Get(-1666607912);
        Aliases[StringResolver2.Get(-1666607942)] = StringResolver2.Get(-1666608050);
        Aliases[StringResolver2.Get(-1666608029)] = StringResolver2.Get(-1666608050);
        Aliases[StringResolver2.Get(-1666608008)] = StringResolver2.Get(-1666608050);
        Aliases[StringResolver2.Get(-1666608119)] = StringResolver2.Get(-1666608050);
        Aliases[StringResolver2.Get(-1666550929)] = StringResolver2.Get(-1666608050);
        Aliases[StringResolver2.Get(-1666608101)] = StringResolver2.Get(-1666608050);
        OidNames[KeyRegistry.TertiaryEntry03] = StringResolver2.Get(-1666608050);
        Aliases[StringResolver2.Get(-1666608080)] = StringResolver2.Get(-1666607164);
        Aliases[StringResolver2.Get(-1666607143)] = StringResolver2.Get(-1666607164);
        Aliases[StringResolver2.Get(-1666607122)] = StringResolver2.Get(-1666607164);
        Aliases[StringResolver2.Get(-1666607105)] = StringResolver2.Get(-1666607164);
        Aliases[StringResolver2.Get(-1666551037)] = StringResolver2.Get(-1666607164);
        Aliases[StringResolver2.Get(-1666607215)] = StringResolver2.Get(-1666607164);
        OidNames[KeyRegistry.TertiaryEntry04] = StringResolver2.Get(-1666607164);
        // Start of the three-spelling KeyRegistry blocks, TertiaryEntry05 through 08. Each has one
        // identifier and a matching reverse entry.
        Aliases[StringResolver2.Get(-1666607194)] = StringResolver2.Get(-1666607172);
        Aliases[StringResolver2.Get(-1666607278)] = StringResolver2.Get(-1666607172);
        Aliases[StringResolver2.Get(-1666550754)] = StringResolver2.Get(-1666607172);
        OidNames[KeyRegistry.TertiaryEntry05] = StringResolver2.Get(-1666607172);
        Aliases[StringResolver2.Get(-1666607259)] = StringResolver2.Get(-1666607237);
        Aliases[StringResolver2.Get(-1666607343)] = StringResolver2.Get(-1666607237);
        Aliases[StringResolver2.Get(-1666550732)] = StringResolver2.Get(-1666607237);
        OidNames[KeyRegistry.TertiaryEntry06] = StringResolver2.Get(-1666607237);
        Aliases[StringResolver2.Get(-1666607324)] = StringResolver2.Get(-1666607302);
        Aliases[StringResolver2.Get(-1666607408)] = StringResolver2.Get(-1666607302);
        Aliases[StringResolver2.Get(-1666549814)] = StringResolver2.Get(-1666607302);
        OidNames[KeyRegistry.TertiaryEntry07] = StringResolver2.Get(-1666607302);
        Aliases[StringResolver2.Get(-1666607389)] = StringResolver2.Get(-1666607367);
        Aliases[StringResolver2.Get(-1666607473)] = StringResolver2.Get(-1666607367);
        Aliases[StringResolver2.Get(-1666549792)] = StringResolver2.Get(-1666607367);
        OidNames[KeyRegistry.TertiaryEntry08] = StringResolver2.Get(-1666607367);
        // Two spellings for a name with no identifier; NameOids has no entry for it.
        Aliases[StringResolver2.Get(-1666607454)] = StringResolver2.Get(-1666505036);
        Aliases[StringResolver2.Get(-1666607434)] = StringResolver2.Get(-1666505036);
        // Seven spellings and two identifiers. The reverse table keeps NodeRegistry2.NodeCA, so
        // ObjectIdentifiers.FourthOidFirst maps to this name but does not come back from it.
        Aliases[StringResolver2.Get(-1666493098)] = StringResolver2.Get(-1666607542);
        Aliases[StringResolver2.Get(-1666607521)] = StringResolver2.Get(-1666607542);
        Aliases[StringResolver2.Get(-1666607504)] = StringResolver2.Get(-1666607542);
        Aliases[StringResolver2.Get(-1666550997)] = StringResolver2.Get(-1666607542);
        Aliases[StringResolver2.Get(-1666607614)] = StringResolver2.Get(-1666607542);
        Aliases[StringResolver2.Get(-1666551017)] = StringResolver2.Get(-1666607542);
        Aliases[StringResolver2.Get(-1666607593)] = StringResolver2.Get(-1666607542);
        OidNames[NodeRegistry2.NodeCA] = StringResolver2.Get(-1666607542);
        OidNames[ObjectIdentifiers.FourthOidFirst] = StringResolver2.Get(-1666607542);
        // NodeRegistry2.NodeEA through NodeED take six spellings each and one identifier each. All
        // four are one-to-one through NameOids.
        Aliases[StringResolver2.Get(-1666607572)] = StringResolver2.Get(-1666607553);
        Aliases[StringResolver2.Get(-1666606634)] = StringResolver2.Get(-1666607553);
        Aliases[StringResolver2.Get(-1666606614)] = StringResolver2.Get(-1666607553);
        Aliases[StringResolver2.Get(-1666606720)] = StringResolver2.Get(-1666607553);
        Aliases[StringResolver2.Get(-1666550977)] = StringResolver2.Get(-1666607553);
        Aliases[StringResolver2.Get(-1666606697)] = StringResolver2.Get(-1666607553);
        OidNames[NodeRegistry2.NodeEA] = StringResolver2.Get(-1666607553);
        Aliases[StringResolver2.Get(-1666606674)] = StringResolver2.Get(-1666606783);
        Aliases[StringResolver2.Get(-1666606760)] = StringResolver2.Get(-1666606783);
        Aliases[StringResolver2.Get(-1666606740)] = StringResolver2.Get(-1666606783);
        Aliases[StringResolver2.Get(-1666606846)] = StringResolver2.Get(-1666606783);
        Aliases[StringResolver2.Get(-1666551083)] = StringResolver2.Get(-1666606783);
        Aliases[StringResolver2.Get(-1666606823)] = StringResolver2.Get(-1666606783);
        OidNames[NodeRegistry2.NodeEB] = StringResolver2.Get(-1666606783);
        Aliases[StringResolver2.Get(-1666606800)] = StringResolver2.Get(-1666606909);
        Aliases[StringResolver2.Get(-1666606886)] = StringResolver2.Get(-1666606909);
        Aliases[StringResolver2.Get(-1666606866)] = StringResolver2.Get(-1666606909);
        Aliases[StringResolver2.Get(-1666606972)] = StringResolver2.Get(-1666606909);
        Aliases[StringResolver2.Get(-1666551061)] = StringResolver2.Get(-1666606909);
        Aliases[StringResolver2.Get(-1666606949)] = StringResolver2.Get(-1666606909);
        OidNames[NodeRegistry2.NodeEC] = StringResolver2.Get(-1666606909);
        Aliases[StringResolver2.Get(-1666606926)] = StringResolver2.Get(-1666607035);
        Aliases[StringResolver2.Get(-1666607012)] = StringResolver2.Get(-1666607035);
        Aliases[StringResolver2.Get(-1666606992)] = StringResolver2.Get(-1666607035);
        Aliases[StringResolver2.Get(-1666607098)] = StringResolver2.Get(-1666607035);
        Aliases[StringResolver2.Get(-1666551167)] = StringResolver2.Get(-1666607035);
        Aliases[StringResolver2.Get(-1666607075)] = StringResolver2.Get(-1666607035);
        OidNames[NodeRegistry2.NodeED] = StringResolver2.Get(-1666607035);
        // Three spellings for ObjectIdentifiers.FourthOidSecond. Its name uses a different
        // resolver key from the name FourthOidFirst shares with NodeCA.
        Aliases[StringResolver2.Get(-1666607052)] = StringResolver2.Get(-1666606134);
        Aliases[StringResolver2.Get(-1666606109)] = StringResolver2.Get(-1666606134);
        Aliases[StringResolver2.Get(-1666606084)] = StringResolver2.Get(-1666606134);
        OidNames[ObjectIdentifiers.FourthOidSecond] = StringResolver2.Get(-1666606134);
        // TertiaryEntry09 through 12 follow the three-spelling pattern of entries 05 through 08.
        // Each has a matching reverse entry.
        Aliases[StringResolver2.Get(-1666606187)] = StringResolver2.Get(-1666606166);
        Aliases[StringResolver2.Get(-1666606270)] = StringResolver2.Get(-1666606166);
        Aliases[StringResolver2.Get(-1666549770)] = StringResolver2.Get(-1666606166);
        OidNames[KeyRegistry.TertiaryEntry09] = StringResolver2.Get(-1666606166);
        Aliases[StringResolver2.Get(-1666606246)] = StringResolver2.Get(-1666606225);
        Aliases[StringResolver2.Get(-1666606329)] = StringResolver2.Get(-1666606225);
        Aliases[StringResolver2.Get(-1666549874)] = StringResolver2.Get(-1666606225);
        OidNames[KeyRegistry.TertiaryEntry10] = StringResolver2.Get(-1666606225);
        Aliases[StringResolver2.Get(-1666606305)] = StringResolver2.Get(-1666606284);
        Aliases[StringResolver2.Get(-1666606388)] = StringResolver2.Get(-1666606284);
        Aliases[StringResolver2.Get(-1666549850)] = StringResolver2.Get(-1666606284);
        OidNames[KeyRegistry.TertiaryEntry11] = StringResolver2.Get(-1666606284);
        Aliases[StringResolver2.Get(-1666606364)] = StringResolver2.Get(-1666606343);
        Aliases[StringResolver2.Get(-1666606447)] = StringResolver2.Get(-1666606343);
        Aliases[StringResolver2.Get(-1666549826)] = StringResolver2.Get(-1666606343);
        OidNames[KeyRegistry.TertiaryEntry12] = StringResolver2.Get(-1666606343);
        // Two spellings, no identifier in either direction.
        Aliases[StringResolver2.Get(-1666606423)] = StringResolver2.Get(-1666606527);
        Aliases[StringResolver2.Get(-1666606503)] = StringResolver2.Get(-1666606527);
        // ItemGroupE.ItemH through ItemL take six spellings each and one identifier each. All five
        // round-trip through NameOids.
        Aliases[StringResolver2.Get(-1666606479)] = StringResolver2.Get(-1666606586);
        Aliases[StringResolver2.Get(-1666606561)] = StringResolver2.Get(-1666606586);
        Aliases[StringResolver2.Get(-1666606539)] = StringResolver2.Get(-1666606586);
        Aliases[StringResolver2.Get(-1666605619)] = StringResolver2.Get(-1666606586);
        Aliases[StringResolver2.Get(-1666569594)] = StringResolver2.Get(-1666606586);
        Aliases[StringResolver2.Get(-1666605594)] = StringResolver2.Get(-1666606586);
        OidNames[ItemGroupE.ItemH] = StringResolver2.Get(-1666606586);
        Aliases[StringResolver2.Get(-1666605569)] = StringResolver2.Get(-1666605674);
        Aliases[StringResolver2.Get(-1666605647)] = StringResolver2.Get(-1666605674);
        Aliases[StringResolver2.Get(-1666605751)] = StringResolver2.Get(-1666605674);
        Aliases[StringResolver2.Get(-1666605725)] = StringResolver2.Get(-1666605674);
        Aliases[StringResolver2.Get(-1666569570)] = StringResolver2.Get(-1666605674);
        Aliases[StringResolver2.Get(-1666605698)] = StringResolver2.Get(-1666605674);
        OidNames[ItemGroupE.ItemI] = StringResolver2.Get(-1666605674);
        Aliases[StringResolver2.Get(-1666605799)] = StringResolver2.Get(-1666605776);
        Aliases[StringResolver2.Get(-1666605877)] = StringResolver2.Get(-1666605776);
        Aliases[StringResolver2.Get(-1666605853)] = StringResolver2.Get(-1666605776);
        Aliases[StringResolver2.Get(-1666605827)] = StringResolver2.Get(-1666605776);
        Aliases[StringResolver2.Get(-1666569544)] = StringResolver2.Get(-1666605776);
        Aliases[StringResolver2.Get(-1666605928)] = StringResolver2.Get(-1666605776);
        OidNames[ItemGroupE.ItemJ] = StringResolver2.Get(-1666605776);
        Aliases[StringResolver2.Get(-1666605901)] = StringResolver2.Get(-1666606006);
        Aliases[StringResolver2.Get(-1666605979)] = StringResolver2.Get(-1666606006);
        Aliases[StringResolver2.Get(-1666605955)] = StringResolver2.Get(-1666606006);
        Aliases[StringResolver2.Get(-1666606057)] = StringResolver2.Get(-1666606006);
        Aliases[StringResolver2.Get(-1666569646)] = StringResolver2.Get(-1666606006);
        Aliases[StringResolver2.Get(-1666606030)] = StringResolver2.Get(-1666606006);
        OidNames[ItemGroupE.ItemK] = StringResolver2.Get(-1666606006);
        Aliases[StringResolver2.Get(-1666605107)] = StringResolver2.Get(-1666605084);
        Aliases[StringResolver2.Get(-1666605057)] = StringResolver2.Get(-1666605084);
        Aliases[StringResolver2.Get(-1666605161)] = StringResolver2.Get(-1666605084);
        Aliases[StringResolver2.Get(-1666605135)] = StringResolver2.Get(-1666605084);
        Aliases[StringResolver2.Get(-1666569620)] = StringResolver2.Get(-1666605084);
        Aliases[StringResolver2.Get(-1666605236)] = StringResolver2.Get(-1666605084);
        OidNames[ItemGroupE.ItemL] = StringResolver2.Get(-1666605084);
        // Two spellings, no identifier in either direction.
        Aliases[StringResolver2.Get(-1666605209)] = StringResolver2.Get(-1666505144);
        Aliases[StringResolver2.Get(-1666605311)] = StringResolver2.Get(-1666505144);
        // OidRegistry2.ArcA through ArcE take six spellings each. ArcF through ArcJ below take
        // three. All ten have one identifier and a matching reverse entry.
        Aliases[StringResolver2.Get(-1666605285)] = StringResolver2.Get(-1666605262);
        Aliases[StringResolver2.Get(-1666605363)] = StringResolver2.Get(-1666605262);
        Aliases[StringResolver2.Get(-1666605339)] = StringResolver2.Get(-1666605262);
        Aliases[StringResolver2.Get(-1666605313)] = StringResolver2.Get(-1666605262);
        Aliases[StringResolver2.Get(-1666569666)] = StringResolver2.Get(-1666605262);
        Aliases[StringResolver2.Get(-1666605414)] = StringResolver2.Get(-1666605262);
        OidNames[OidRegistry2.ArcA] = StringResolver2.Get(-1666605262);
        Aliases[StringResolver2.Get(-1666605387)] = StringResolver2.Get(-1666605490);
        Aliases[StringResolver2.Get(-1666605461)] = StringResolver2.Get(-1666605490);
        Aliases[StringResolver2.Get(-1666605563)] = StringResolver2.Get(-1666605490);
        Aliases[StringResolver2.Get(-1666605535)] = StringResolver2.Get(-1666605490);
        Aliases[StringResolver2.Get(-1666568744)] = StringResolver2.Get(-1666605490);
        Aliases[StringResolver2.Get(-1666605506)] = StringResolver2.Get(-1666605490);
        OidNames[OidRegistry2.ArcB] = StringResolver2.Get(-1666605490);
        Aliases[StringResolver2.Get(-1666612773)] = StringResolver2.Get(-1666612748);
        Aliases[StringResolver2.Get(-1666612847)] = StringResolver2.Get(-1666612748);
        Aliases[StringResolver2.Get(-1666612821)] = StringResolver2.Get(-1666612748);
        Aliases[StringResolver2.Get(-1666612921)] = StringResolver2.Get(-1666612748);
        Aliases[StringResolver2.Get(-1666568716)] = StringResolver2.Get(-1666612748);
        Aliases[StringResolver2.Get(-1666612892)] = StringResolver2.Get(-1666612748);
        OidNames[OidRegistry2.ArcC] = StringResolver2.Get(-1666612748);
        Aliases[StringResolver2.Get(-1666612991)] = StringResolver2.Get(-1666612966);
        Aliases[StringResolver2.Get(-1666612937)] = StringResolver2.Get(-1666612966);
        Aliases[StringResolver2.Get(-1666613039)] = StringResolver2.Get(-1666612966);
        Aliases[StringResolver2.Get(-1666613011)] = StringResolver2.Get(-1666612966);
        Aliases[StringResolver2.Get(-1666568816)] = StringResolver2.Get(-1666612966);
        Aliases[StringResolver2.Get(-1666613110)] = StringResolver2.Get(-1666612966);
        OidNames[OidRegistry2.ArcD] = StringResolver2.Get(-1666612966);
        Aliases[StringResolver2.Get(-1666613081)] = StringResolver2.Get(-1666613184);
        Aliases[StringResolver2.Get(-1666613155)] = StringResolver2.Get(-1666613184);
        Aliases[StringResolver2.Get(-1666613129)] = StringResolver2.Get(-1666613184);
        Aliases[StringResolver2.Get(-1666613229)] = StringResolver2.Get(-1666613184);
        Aliases[StringResolver2.Get(-1666568788)] = StringResolver2.Get(-1666613184);
        Aliases[StringResolver2.Get(-1666613200)] = StringResolver2.Get(-1666613184);
        OidNames[OidRegistry2.ArcE] = StringResolver2.Get(-1666613184);
        // First of the three-spelling OidRegistry2 blocks, ArcF through ArcJ.
        Aliases[StringResolver2.Get(-1666612275)] = StringResolver2.Get(-1666551263);
        Aliases[StringResolver2.Get(-1666612247)] = StringResolver2.Get(-1666551263);
        Aliases[StringResolver2.Get(-1666568888)] = StringResolver2.Get(-1666551263);
        OidNames[OidRegistry2.ArcF] = StringResolver2.Get(-1666551263);
        Aliases[StringResolver2.Get(-1666612344)] = StringResolver2.Get(-1666612317);
        Aliases[StringResolver2.Get(-1666612415)] = StringResolver2.Get(-1666612317);
        Aliases[StringResolver2.Get(-1666549930)] = StringResolver2.Get(-1666612317);
        OidNames[OidRegistry2.ArcG] = StringResolver2.Get(-1666612317);
        Aliases[StringResolver2.Get(-1666612385)] = StringResolver2.Get(-1666612358);
        Aliases[StringResolver2.Get(-1666612456)] = StringResolver2.Get(-1666612358);
        Aliases[StringResolver2.Get(-1666549900)] = StringResolver2.Get(-1666612358);
        OidNames[OidRegistry2.ArcH] = StringResolver2.Get(-1666612358);
        Aliases[StringResolver2.Get(-1666612426)] = StringResolver2.Get(-1666612527);
        Aliases[StringResolver2.Get(-1666612497)] = StringResolver2.Get(-1666612527);
        Aliases[StringResolver2.Get(-1666549998)] = StringResolver2.Get(-1666612527);
        OidNames[OidRegistry2.ArcI] = StringResolver2.Get(-1666612527);
        Aliases[StringResolver2.Get(-1666612595)] = StringResolver2.Get(-1666612568);
        Aliases[StringResolver2.Get(-1666612666)] = StringResolver2.Get(-1666612568);
        Aliases[StringResolver2.Get(-1666549968)] = StringResolver2.Get(-1666612568);
        OidNames[OidRegistry2.ArcJ] = StringResolver2.Get(-1666612568);
        // Five names of two spellings each, with no identifier in either direction. Like the other
        // spelling-only names, they resolve through Aliases and stop there.
        Aliases[StringResolver2.Get(-1666612636)] = StringResolver2.Get(-1666612617);
        Aliases[StringResolver2.Get(-1666612725)] = StringResolver2.Get(-1666612617);
        Aliases[StringResolver2.Get(-1666612705)] = StringResolver2.Get(-1666612684);
        Aliases[StringResolver2.Get(-1666611766)] = StringResolver2.Get(-1666612684);
        Aliases[StringResolver2.Get(-1666611744)] = StringResolver2.Get(-1666611723);
        Aliases[StringResolver2.Get(-1666611829)] = StringResolver2.Get(-1666611723);
        Aliases[StringResolver2.Get(-1666611807)] = StringResolver2.Get(-1666611786);
        Aliases[StringResolver2.Get(-1666611892)] = StringResolver2.Get(-1666611786);
        Aliases[StringResolver2.Get(-1666611870)] = StringResolver2.Get(-1666611849);
        Aliases[StringResolver2.Get(-1666611955)] = StringResolver2.Get(-1666611849);
        // GroupNames.NameA and NameB take four spellings each and round-trip through NameOids.
        Aliases[StringResolver2.Get(-1666599811)] = StringResolver2.Get(-1666499997);
        Aliases[StringResolver2.Get(-1666599923)] = StringResolver2.Get(-1666499997);
        Aliases[StringResolver2.Get(-1666550336)] = StringResolver2.Get(-1666499997);
        Aliases[StringResolver2.Get(-1666611933)] = StringResolver2.Get(-1666499997);
        OidNames[GroupNames.NameA] = StringResolver2.Get(-1666499997);
        Aliases[StringResolver2.Get(-1666599758)] = StringResolver2.Get(-1666499982);
        Aliases[StringResolver2.Get(-1666595759)] = StringResolver2.Get(-1666499982);
        Aliases[StringResolver2.Get(-1666550279)] = StringResolver2.Get(-1666499982);
        Aliases[StringResolver2.Get(-1666611909)] = StringResolver2.Get(-1666499982);
        OidNames[GroupNames.NameB] = StringResolver2.Get(-1666499982);
        // ObjectIdTree.CipherOid and SignatureOid take six spellings each and have matching
        // reverse entries.
        Aliases[StringResolver2.Get(-1666612011)] = StringResolver2.Get(-1666500069);
        Aliases[StringResolver2.Get(-1666569320)] = StringResolver2.Get(-1666500069);
        Aliases[StringResolver2.Get(-1666550440)] = StringResolver2.Get(-1666500069);
        Aliases[StringResolver2.Get(-1666550402)] = StringResolver2.Get(-1666500069);
        Aliases[StringResolver2.Get(-1666611986)] = StringResolver2.Get(-1666500069);
        Aliases[StringResolver2.Get(-1666612079)] = StringResolver2.Get(-1666500069);
        OidNames[ObjectIdTree.CipherOid] = StringResolver2.Get(-1666500069);
        Aliases[StringResolver2.Get(-1666612035)] = StringResolver2.Get(-1666499123);
        Aliases[StringResolver2.Get(-1666569282)] = StringResolver2.Get(-1666499123);
        Aliases[StringResolver2.Get(-1666550483)] = StringResolver2.Get(-1666499123);
        Aliases[StringResolver2.Get(-1666550573)] = StringResolver2.Get(-1666499123);
        Aliases[StringResolver2.Get(-1666612138)] = StringResolver2.Get(-1666499123);
        Aliases[StringResolver2.Get(-1666612103)] = StringResolver2.Get(-1666499123);
        OidNames[ObjectIdTree.SignatureOid] = StringResolver2.Get(-1666499123);
        // Category.EntryE and EntryC get one spelling each, the smallest blocks here, and still
        // round-trip through NameOids.
        Aliases[StringResolver2.Get(-1666550066)] = StringResolver2.Get(-1666612187);
        OidNames[Category.EntryE] = StringResolver2.Get(-1666612187);
        Aliases[StringResolver2.Get(-1666550046)] = StringResolver2.Get(-1666612167);
        OidNames[Category.EntryC] = StringResolver2.Get(-1666612167);

        // Reverse table, filled after the forward blocks and keyed by the same resolver keys as
        // the canonical names above. A name added with an identifier needs its Aliases and
        // OidNames entries above and its NameOids entry here. Without the NameOids entry, a lookup
        // from that name finds nothing.
        NameOids[StringResolver2.Get(-1666601094)] = ChannelMemberRefs.Member01;
        NameOids[StringResolver2.Get(-1666601188)] = ChannelMemberRefs.Member02;
        NameOids[StringResolver2.Get(-1666601272)] = ChannelMemberRefs.Member03;
        NameOids[StringResolver2.Get(-1666601255)] = ChannelMemberRefs.Member04;
        NameOids[StringResolver2.Get(-1666601236)] = ChannelMemberRefs.Member13;
        NameOids[StringResolver2.Get(-1666601343)] = ChannelMemberRefs.Member10;
        NameOids[StringResolver2.Get(-1666601322)] = ChannelMemberRefs.Member11;
        NameOids[StringResolver2.Get(-1666601301)] = ChannelMemberRefs.Member12;
        NameOids[StringResolver2.Get(-1666601408)] = ChannelMemberRefs.Member14;
        NameOids[StringResolver2.Get(-1666601382)] = ChannelMemberRefs.Member15;
        NameOids[StringResolver2.Get(-1666601356)] = KeyRegistry.TertiaryEntry13;
        NameOids[StringResolver2.Get(-1666601462)] = KeyRegistry.TertiaryEntry14;
        NameOids[StringResolver2.Get(-1666601440)] = KeyRegistry.TertiaryEntry15;
        NameOids[StringResolver2.Get(-1666601418)] = KeyRegistry.TertiaryEntry16;
        // Six names share ChannelMemberRefs.Member09: the one also listed in OidNames and five
        // that exist only on this side.
        NameOids[StringResolver2.Get(-1666608675)] = ChannelMemberRefs.Member09;
        NameOids[StringResolver2.Get(-1666608658)] = ChannelMemberRefs.Member09;
        NameOids[StringResolver2.Get(-1666608894)] = ChannelMemberRefs.Member09;
        NameOids[StringResolver2.Get(-1666608990)] = ChannelMemberRefs.Member09;
        NameOids[StringResolver2.Get(-1666608190)] = ChannelMemberRefs.Member09;
        NameOids[StringResolver2.Get(-1666608286)] = ChannelMemberRefs.Member09;
        // Three one-to-one entries for the ObjectIdentifiers fields, matching their forward
        // blocks.
        NameOids[StringResolver2.Get(-1666608510)] = ObjectIdentifiers.SecondOidSecond;
        NameOids[StringResolver2.Get(-1666608487)] = ObjectIdentifiers.SecondOidFirst;
        NameOids[StringResolver2.Get(-1666608464)] = ObjectIdentifiers.ThirdOidFirst;
        // NodeJ is stored for this name. The SettingKeys.Setting10 entry in OidNames has no
        // reverse counterpart.
        NameOids[StringResolver2.Get(-1666607621)] = NodeRegistry2.NodeJ;
        // KeyRegistry.TertiaryEntry01 through 08, one name each.
        NameOids[StringResolver2.Get(-1666607774)] = KeyRegistry.TertiaryEntry01;
        NameOids[StringResolver2.Get(-1666607912)] = KeyRegistry.TertiaryEntry02;
        NameOids[StringResolver2.Get(-1666608050)] = KeyRegistry.TertiaryEntry03;
        NameOids[StringResolver2.Get(-1666607164)] = KeyRegistry.TertiaryEntry04;
        NameOids[StringResolver2.Get(-1666607172)] = KeyRegistry.TertiaryEntry05;
        NameOids[StringResolver2.Get(-1666607237)] = KeyRegistry.TertiaryEntry06;
        NameOids[StringResolver2.Get(-1666607302)] = KeyRegistry.TertiaryEntry07;
        NameOids[StringResolver2.Get(-1666607367)] = KeyRegistry.TertiaryEntry08;
        // NodeCA is stored for this name rather than ObjectIdentifiers.FourthOidFirst, which
        // shares it in OidNames.
        NameOids[StringResolver2.Get(-1666607542)] = NodeRegistry2.NodeCA;
        NameOids[StringResolver2.Get(-1666607553)] = NodeRegistry2.NodeEA;
        NameOids[StringResolver2.Get(-1666606783)] = NodeRegistry2.NodeEB;
        NameOids[StringResolver2.Get(-1666606909)] = NodeRegistry2.NodeEC;
        NameOids[StringResolver2.Get(-1666607035)] = NodeRegistry2.NodeED;
        // FourthOidSecond has its own name, so it round-trips.
        NameOids[StringResolver2.Get(-1666606134)] = ObjectIdentifiers.FourthOidSecond;
        NameOids[StringResolver2.Get(-1666606166)] = KeyRegistry.TertiaryEntry09;
        NameOids[StringResolver2.Get(-1666606225)] = KeyRegistry.TertiaryEntry10;
        NameOids[StringResolver2.Get(-1666606284)] = KeyRegistry.TertiaryEntry11;
        NameOids[StringResolver2.Get(-1666606343)] = KeyRegistry.TertiaryEntry12;
        // ItemGroupE entries, one per name, matching the forward blocks.
        NameOids[StringResolver2.Get(-1666606586)] = ItemGroupE.ItemH;
        NameOids[StringResolver2.Get(-1666605674)] = ItemGroupE.ItemI;
        NameOids[StringResolver2.Get(-1666605776)] = ItemGroupE.ItemJ;
        NameOids[StringResolver2.Get(-1666606006)] = ItemGroupE.ItemK;
        NameOids[StringResolver2.Get(-1666605084)] = ItemGroupE.ItemL;
        // OidRegistry2.ArcA through ArcJ, one name each.
        NameOids[StringResolver2.Get(-1666605262)] = OidRegistry2.ArcA;
        NameOids[StringResolver2.Get(-1666605490)] = OidRegistry2.ArcB;
        NameOids[StringResolver2.Get(-1666612748)] = OidRegistry2.ArcC;
        NameOids[StringResolver2.Get(-1666612966)] = OidRegistry2.ArcD;
        NameOids[StringResolver2.Get(-1666613184)] = OidRegistry2.ArcE;
        NameOids[StringResolver2.Get(-1666551263)] = OidRegistry2.ArcF;
        NameOids[StringResolver2.Get(-1666612317)] = OidRegistry2.ArcG;
        NameOids[StringResolver2.Get(-1666612358)] = OidRegistry2.ArcH;
        NameOids[StringResolver2.Get(-1666612527)] = OidRegistry2.ArcI;
        NameOids[StringResolver2.Get(-1666612568)] = OidRegistry2.ArcJ;
        // GroupNames, ObjectIdTree and Category entries close the table. Each matches the single
        // identifier in its forward block.
        NameOids[StringResolver2.Get(-1666499997)] = GroupNames.NameA;
        NameOids[StringResolver2.Get(-1666499982)] = GroupNames.NameB;
        NameOids[StringResolver2.Get(-1666500069)] = ObjectIdTree.CipherOid;
        NameOids[StringResolver2.Get(-1666499123)] = ObjectIdTree.SignatureOid;
        NameOids[StringResolver2.Get(-1666612187)] = Category.EntryE;
        NameOids[StringResolver2.Get(-1666612167)] = Category.EntryC;

        // Register takes a name, an identifier or null, and a flag. The five fixed names all pass
        // true for the flag. Two of them carry DefaultGroup values, and three pass null for the
        // identifier.
        Register(StringResolver2.Get(-1666490579), DefaultGroup.First, true);
        Register(StringResolver2.Get(-1666558235), null, true);
        Register(StringResolver2.Get(-1666558342), null, true);
        Register(StringResolver2.Get(-1666550029), DefaultGroup.Second, true);
        Register(StringResolver2.Get(-1666557657), null, true);
        // Group entries go through Register with the flag set to false. These calls come after the
        // fixed names, so a group whose name matches a fixed one is registered second. Reading
        // GroupRegistry.Entries starts that type's static initialization if it has not run yet.
        foreach (GroupRegistry group in GroupRegistry.Entries.Values)
        {
            // Passes each entry's own name and identifier, with no lookup through the tables built
            // above.
            Register(group.GetName(), group.GetOid(), false);
        }
        // Token entries follow the groups, also with the flag set to false. Reading Token.ByName
        // starts that type's static initialization if it has not run yet.
        foreach (Token token in Token.ByName.Values)
        {
            // Same pattern as for groups: the token's own name and identifier, passed as they
            // stand.
            Register(token.GetName(), token.GetOid(), false);
        }
    }
}
