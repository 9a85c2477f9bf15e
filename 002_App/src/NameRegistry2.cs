/*
 * Builds a set of static lookup tables once, on first use of the type. They link alias names to
 * canonical names, canonical names to EncodedText identifiers, and identifiers back to canonical
 * names. The static constructor fills them in three passes. First come groups of alias keys, each
 * followed by the identifiers its canonical name stands for. Next comes a reverse table that maps
 * each identifier-bearing name to one chosen identifier. Last comes a series of Register calls for
 * five listed names and for every value in the TextFormat and NamedDescriptor name tables. The
 * name-keyed tables ignore letter case with ordinal rules, and all text comes from StringCache
 * lookups by integer key.
 */
using System;
using System.Collections.Generic;

internal static partial class NameRegistry2
{
    /// <summary>
    /// Maps each alias key to a canonical name, and many keys share one value; for example, four
    /// different keys all lead to the name that Step6 stands for. OrdinalIgnoreCase turns keys that
    /// differ only in letter case into one entry. They are compared code unit by code unit with no
    /// culture rules, so a lookup gives the same answer on any machine locale.
    /// </summary>
    private static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Maps an identifier to its canonical name. The table is not one-to-one: Step4, Identifier01
    /// and Identifier03 all lead to the same text. No comparer is passed, so two keys match only as
    /// EncodedText's own Equals and GetHashCode decide.
    /// </summary>
    private static readonly Dictionary<EncodedText, string> NamesById = new Dictionary<EncodedText, string>();
    /// <summary>
    /// A case-insensitive set of names that the constructor body never adds to by name. Like any
    /// HashSet, it keeps a single copy when an equal name is added twice, and under
    /// OrdinalIgnoreCase names differing only in case count as equal.
    /// </summary>
    private static readonly HashSet<string> ReservedNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Reverse table from canonical name to one identifier. Where a name stands for several
    /// identifiers, only one is kept: Step4 wins over Identifier01 and Identifier03. Where several
    /// names map to one identifier, NamesById still gives back just one name. So a round trip
    /// through the two tables need not return where it started: Identifier01 → name → Step4.
    /// </summary>
    private static readonly Dictionary<string, EncodedText> IdsByName = new Dictionary<string, EncodedText>(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Runs once, before the first access to any static member of the type. The field initializers
    /// above run before this body, so all four collections exist and are empty when it starts. The
    /// runtime serialises this run across threads. If any step throws, for example because a null
    /// key reaches a Dictionary indexer, the type fails to initialise and every later access throws
    /// TypeInitializationException.
    /// </summary>
    static NameRegistry2()
    {
        // Indexer assignment adds or overwrites and never throws on a repeat, unlike Add. An alias
        // key that appears twice, or that differs only in case from an earlier one, takes the
        // target from the later line. From here on, each group lists alias keys for one canonical
        // name, then the NamesById lines for the identifiers that name stands for.
        Aliases[StringCache.LookupString(-1644712701)] = StringCache.LookupString(-1644916804);
        Aliases[StringCache.LookupString(-1644712674)] = StringCache.LookupString(-1644916804);
        // Step3 maps to the same canonical text as the two aliases above. A caller holding either
        // alias can therefore reach Step3 through IdsByName, and Step3 leads back to that text
        // here.
        NamesById[PathRegistry.Step3] = StringCache.LookupString(-1644916804);
        Aliases[StringCache.LookupString(-1644916817)] = StringCache.LookupString(-1644916770);
        Aliases[StringCache.LookupString(-1644916791)] = StringCache.LookupString(-1644916770);
        // Step4 and the two WellKnownIdentifiers below all store this one canonical name. Looking
        // up any of the three here gives the same text, but the reverse table maps that text only
        // to Step4.
        NamesById[PathRegistry.Step4] = StringCache.LookupString(-1644916770);
        NamesById[WellKnownIdentifiers.Identifier01] = StringCache.LookupString(-1644916770);
        NamesById[WellKnownIdentifiers.Identifier03] = StringCache.LookupString(-1644916770);
        // A two-alias group of the same shape as the one before it, with Step5 as its main
        // identifier.
        Aliases[StringCache.LookupString(-1644712617)] = StringCache.LookupString(-1644916750);
        Aliases[StringCache.LookupString(-1644712654)] = StringCache.LookupString(-1644916750);
        NamesById[PathRegistry.Step5] = StringCache.LookupString(-1644916750);
        // Identifier02 shares Step5's name. Like the Step4 group, the reverse table keeps only
        // Step5, so Identifier02 can be looked up forward but never returned from a name.
        NamesById[WellKnownIdentifiers.Identifier02] = StringCache.LookupString(-1644916750);
        // From here on, many groups have four alias keys instead of two. The number of aliases per
        // group varies, and each key is still a separate entry.
        Aliases[StringCache.LookupString(-1644712311)] = StringCache.LookupString(-1644916963);
        Aliases[StringCache.LookupString(-1644712261)] = StringCache.LookupString(-1644916963);
        Aliases[StringCache.LookupString(-1644712634)] = StringCache.LookupString(-1644916963);
        Aliases[StringCache.LookupString(-1644712598)] = StringCache.LookupString(-1644916963);
        NamesById[PathRegistry.Step6] = StringCache.LookupString(-1644916963);
        // Identifier11 shares Step6's canonical name. In the reverse pass that name maps to Step6
        // alone.
        NamesById[WellKnownIdentifiers.Identifier11] = StringCache.LookupString(-1644916963);
        Aliases[StringCache.LookupString(-1644712213)] = StringCache.LookupString(-1644916978);
        Aliases[StringCache.LookupString(-1644712425)] = StringCache.LookupString(-1644916978);
        Aliases[StringCache.LookupString(-1644712284)] = StringCache.LookupString(-1644916978);
        Aliases[StringCache.LookupString(-1644712246)] = StringCache.LookupString(-1644916978);
        // Step15 is inserted before Step12 and Step13. Insertion order has no effect on lookups
        // here, because each line writes its own key; order matters only when two keys compare
        // equal, and then the later line wins.
        NamesById[PathRegistry.Step15] = StringCache.LookupString(-1644916978);
        Aliases[StringCache.LookupString(-1644712383)] = StringCache.LookupString(-1644916939);
        Aliases[StringCache.LookupString(-1644712339)] = StringCache.LookupString(-1644916939);
        Aliases[StringCache.LookupString(-1644712446)] = StringCache.LookupString(-1644916939);
        Aliases[StringCache.LookupString(-1644712416)] = StringCache.LookupString(-1644916939);
        NamesById[PathRegistry.Step12] = StringCache.LookupString(-1644916939);
        Aliases[StringCache.LookupString(-1644711969)] = StringCache.LookupString(-1644916960);
        Aliases[StringCache.LookupString(-1644711989)] = StringCache.LookupString(-1644916960);
        Aliases[StringCache.LookupString(-1644712040)] = StringCache.LookupString(-1644916960);
        Aliases[StringCache.LookupString(-1644712002)] = StringCache.LookupString(-1644916960);
        NamesById[PathRegistry.Step13] = StringCache.LookupString(-1644916960);
        Aliases[StringCache.LookupString(-1644712139)] = StringCache.LookupString(-1644916913);
        Aliases[StringCache.LookupString(-1644712159)] = StringCache.LookupString(-1644916913);
        Aliases[StringCache.LookupString(-1644711946)] = StringCache.LookupString(-1644916913);
        Aliases[StringCache.LookupString(-1644712172)] = StringCache.LookupString(-1644916913);
        NamesById[PathRegistry.Step14] = StringCache.LookupString(-1644916913);
        Aliases[StringCache.LookupString(-1644713851)] = StringCache.LookupString(-1644916870);
        Aliases[StringCache.LookupString(-1644713812)] = StringCache.LookupString(-1644916870);
        Aliases[StringCache.LookupString(-1644712116)] = StringCache.LookupString(-1644916870);
        Aliases[StringCache.LookupString(-1644712087)] = StringCache.LookupString(-1644916870);
        NamesById[PathRegistry.Step16] = StringCache.LookupString(-1644916870);
        // Step17 closes the run of PathRegistry groups that have four aliases and one identifier
        // each. Each of these has a matching one-to-one entry in the reverse pass.
        Aliases[StringCache.LookupString(-1644713969)] = StringCache.LookupString(-1644918628);
        Aliases[StringCache.LookupString(-1644713930)] = StringCache.LookupString(-1644918628);
        Aliases[StringCache.LookupString(-1644713770)] = StringCache.LookupString(-1644918628);
        Aliases[StringCache.LookupString(-1644713741)] = StringCache.LookupString(-1644918628);
        NamesById[PathRegistry.Step17] = StringCache.LookupString(-1644918628);
        // OidRegistry4 entries 67 to 70 follow, each with two aliases and one identifier. The
        // reverse pass maps each name straight back, so these round-trip cleanly.
        Aliases[StringCache.LookupString(-1644713512)] = StringCache.LookupString(-1644918650);
        Aliases[StringCache.LookupString(-1644713896)] = StringCache.LookupString(-1644918650);
        NamesById[OidRegistry4.OidEntry67] = StringCache.LookupString(-1644918650);
        Aliases[StringCache.LookupString(-1644713530)] = StringCache.LookupString(-1644918612);
        Aliases[StringCache.LookupString(-1644713864)] = StringCache.LookupString(-1644918612);
        NamesById[OidRegistry4.OidEntry68] = StringCache.LookupString(-1644918612);
        Aliases[StringCache.LookupString(-1644713492)] = StringCache.LookupString(-1644918566);
        Aliases[StringCache.LookupString(-1644713576)] = StringCache.LookupString(-1644918566);
        NamesById[OidRegistry4.OidEntry69] = StringCache.LookupString(-1644918566);
        Aliases[StringCache.LookupString(-1644713702)] = StringCache.LookupString(-1644918592);
        Aliases[StringCache.LookupString(-1644713544)] = StringCache.LookupString(-1644918592);
        NamesById[OidRegistry4.OidEntry70] = StringCache.LookupString(-1644918592);
        // Step11's group: two aliases, the NamesById line, then a third alias. Each statement
        // writes its own key, so putting an alias after the identifier line changes nothing about
        // what it resolves to.
        Aliases[StringCache.LookupString(-1644918546)] = StringCache.LookupString(-1644918759);
        Aliases[StringCache.LookupString(-1644927236)] = StringCache.LookupString(-1644918759);
        NamesById[PathRegistry.Step11] = StringCache.LookupString(-1644918759);
        Aliases[StringCache.LookupString(-1644764384)] = StringCache.LookupString(-1644918759);
        // Five canonical names with six aliases each follow, and none of them has a NamesById
        // line. In the reverse pass all five map to Step11, but NamesById[Step11] gives only the
        // Step11 group's own name. Trace: any of these aliases → its group name → Step11 → the
        // Step11 name, not the group name.
        Aliases[StringCache.LookupString(-1644713728)] = StringCache.LookupString(-1644918776);
        Aliases[StringCache.LookupString(-1644918734)] = StringCache.LookupString(-1644918776);
        Aliases[StringCache.LookupString(-1644918700)] = StringCache.LookupString(-1644918776);
        Aliases[StringCache.LookupString(-1644918718)] = StringCache.LookupString(-1644918776);
        Aliases[StringCache.LookupString(-1644918677)] = StringCache.LookupString(-1644918776);
        Aliases[StringCache.LookupString(-1644918382)] = StringCache.LookupString(-1644918776);
        Aliases[StringCache.LookupString(-1644713685)] = StringCache.LookupString(-1644918348);
        Aliases[StringCache.LookupString(-1644918312)] = StringCache.LookupString(-1644918348);
        Aliases[StringCache.LookupString(-1644918276)] = StringCache.LookupString(-1644918348);
        Aliases[StringCache.LookupString(-1644918300)] = StringCache.LookupString(-1644918348);
        Aliases[StringCache.LookupString(-1644918513)] = StringCache.LookupString(-1644918348);
        Aliases[StringCache.LookupString(-1644918480)] = StringCache.LookupString(-1644918348);
        Aliases[StringCache.LookupString(-1644713652)] = StringCache.LookupString(-1644918444);
        Aliases[StringCache.LookupString(-1644918408)] = StringCache.LookupString(-1644918444);
        Aliases[StringCache.LookupString(-1644918116)] = StringCache.LookupString(-1644918444);
        Aliases[StringCache.LookupString(-1644918140)] = StringCache.LookupString(-1644918444);
        Aliases[StringCache.LookupString(-1644918097)] = StringCache.LookupString(-1644918444);
        Aliases[StringCache.LookupString(-1644918064)] = StringCache.LookupString(-1644918444);
        Aliases[StringCache.LookupString(-1644713615)] = StringCache.LookupString(-1644918028);
        Aliases[StringCache.LookupString(-1644918248)] = StringCache.LookupString(-1644918028);
        Aliases[StringCache.LookupString(-1644918212)] = StringCache.LookupString(-1644918028);
        Aliases[StringCache.LookupString(-1644918236)] = StringCache.LookupString(-1644918028);
        Aliases[StringCache.LookupString(-1644918193)] = StringCache.LookupString(-1644918028);
        Aliases[StringCache.LookupString(-1644918160)] = StringCache.LookupString(-1644918028);
        Aliases[StringCache.LookupString(-1644713318)] = StringCache.LookupString(-1644917868);
        Aliases[StringCache.LookupString(-1644917832)] = StringCache.LookupString(-1644917868);
        Aliases[StringCache.LookupString(-1644917796)] = StringCache.LookupString(-1644917868);
        Aliases[StringCache.LookupString(-1644917820)] = StringCache.LookupString(-1644917868);
        Aliases[StringCache.LookupString(-1644917777)] = StringCache.LookupString(-1644917868);
        Aliases[StringCache.LookupString(-1644918000)] = StringCache.LookupString(-1644917868);
        // OidTree leaves B, A and C are filled in that order. Each has two aliases and a
        // one-to-one reverse entry, and the order has no effect on lookups.
        Aliases[StringCache.LookupString(-1644713242)] = StringCache.LookupString(-1644917964);
        Aliases[StringCache.LookupString(-1644713273)] = StringCache.LookupString(-1644917964);
        NamesById[OidTree.BranchThreeLeafB] = StringCache.LookupString(-1644917964);
        Aliases[StringCache.LookupString(-1644713250)] = StringCache.LookupString(-1644917923);
        Aliases[StringCache.LookupString(-1644713281)] = StringCache.LookupString(-1644917923);
        NamesById[OidTree.BranchThreeLeafA] = StringCache.LookupString(-1644917923);
        Aliases[StringCache.LookupString(-1644713426)] = StringCache.LookupString(-1644917942);
        Aliases[StringCache.LookupString(-1644713457)] = StringCache.LookupString(-1644917942);
        NamesById[OidTree.BranchThreeLeafC] = StringCache.LookupString(-1644917942);
        // The next three groups, with three aliases each, have no entry in NamesById or IdsByName.
        // Their canonical names can be reached only through Aliases, and no identifier can be
        // obtained for them.
        Aliases[StringCache.LookupString(-1644917901)] = StringCache.LookupString(-1644767055);
        Aliases[StringCache.LookupString(-1644919651)] = StringCache.LookupString(-1644767055);
        Aliases[StringCache.LookupString(-1644919665)] = StringCache.LookupString(-1644767055);
        Aliases[StringCache.LookupString(-1644919678)] = StringCache.LookupString(-1644919630);
        Aliases[StringCache.LookupString(-1644919586)] = StringCache.LookupString(-1644919630);
        Aliases[StringCache.LookupString(-1644919611)] = StringCache.LookupString(-1644919630);
        Aliases[StringCache.LookupString(-1644919572)] = StringCache.LookupString(-1644764497);
        Aliases[StringCache.LookupString(-1644919778)] = StringCache.LookupString(-1644764497);
        Aliases[StringCache.LookupString(-1644919800)] = StringCache.LookupString(-1644764497);
        // Eight alias keys feed this name, which stands for both FunctionEntry6 and Identifier10.
        // The reverse pass returns FunctionEntry6 for it.
        Aliases[StringCache.LookupString(-1644767061)] = StringCache.LookupString(-1644919745);
        Aliases[StringCache.LookupString(-1644713407)] = StringCache.LookupString(-1644919745);
        Aliases[StringCache.LookupString(-1644919768)] = StringCache.LookupString(-1644919745);
        Aliases[StringCache.LookupString(-1644919723)] = StringCache.LookupString(-1644919745);
        Aliases[StringCache.LookupString(-1644919733)] = StringCache.LookupString(-1644919745);
        Aliases[StringCache.LookupString(-1644919688)] = StringCache.LookupString(-1644919745);
        Aliases[StringCache.LookupString(-1644713385)] = StringCache.LookupString(-1644919745);
        Aliases[StringCache.LookupString(-1644694991)] = StringCache.LookupString(-1644919745);
        NamesById[FunctionProviders.FunctionEntry6] = StringCache.LookupString(-1644919745);
        NamesById[WellKnownIdentifiers.Identifier10] = StringCache.LookupString(-1644919745);
        // OidRegistry4 entries 55 to 58 each get six aliases and a one-to-one identifier. The
        // reverse pass lists them in the same order.
        Aliases[StringCache.LookupString(-1644919704)] = StringCache.LookupString(-1644919404);
        Aliases[StringCache.LookupString(-1644919421)] = StringCache.LookupString(-1644919404);
        Aliases[StringCache.LookupString(-1644919378)] = StringCache.LookupString(-1644919404);
        Aliases[StringCache.LookupString(-1644919335)] = StringCache.LookupString(-1644919404);
        Aliases[StringCache.LookupString(-1644713357)] = StringCache.LookupString(-1644919404);
        Aliases[StringCache.LookupString(-1644919349)] = StringCache.LookupString(-1644919404);
        NamesById[OidRegistry4.OidEntry55] = StringCache.LookupString(-1644919404);
        Aliases[StringCache.LookupString(-1644919306)] = StringCache.LookupString(-1644919326);
        Aliases[StringCache.LookupString(-1644919543)] = StringCache.LookupString(-1644919326);
        Aliases[StringCache.LookupString(-1644919500)] = StringCache.LookupString(-1644919326);
        Aliases[StringCache.LookupString(-1644919513)] = StringCache.LookupString(-1644919326);
        Aliases[StringCache.LookupString(-1644713057)] = StringCache.LookupString(-1644919326);
        Aliases[StringCache.LookupString(-1644919471)] = StringCache.LookupString(-1644919326);
        NamesById[OidRegistry4.OidEntry56] = StringCache.LookupString(-1644919326);
        Aliases[StringCache.LookupString(-1644919428)] = StringCache.LookupString(-1644919448);
        Aliases[StringCache.LookupString(-1644919145)] = StringCache.LookupString(-1644919448);
        Aliases[StringCache.LookupString(-1644919166)] = StringCache.LookupString(-1644919448);
        Aliases[StringCache.LookupString(-1644919123)] = StringCache.LookupString(-1644919448);
        Aliases[StringCache.LookupString(-1644713077)] = StringCache.LookupString(-1644919448);
        Aliases[StringCache.LookupString(-1644919073)] = StringCache.LookupString(-1644919448);
        NamesById[OidRegistry4.OidEntry57] = StringCache.LookupString(-1644919448);
        Aliases[StringCache.LookupString(-1644919094)] = StringCache.LookupString(-1644919050);
        Aliases[StringCache.LookupString(-1644919267)] = StringCache.LookupString(-1644919050);
        Aliases[StringCache.LookupString(-1644919288)] = StringCache.LookupString(-1644919050);
        Aliases[StringCache.LookupString(-1644919237)] = StringCache.LookupString(-1644919050);
        Aliases[StringCache.LookupString(-1644713033)] = StringCache.LookupString(-1644919050);
        Aliases[StringCache.LookupString(-1644919259)] = StringCache.LookupString(-1644919050);
        NamesById[OidRegistry4.OidEntry58] = StringCache.LookupString(-1644919050);
        // Entries 59 to 62 have smaller groups of three aliases each, again with one identifier
        // per name.
        Aliases[StringCache.LookupString(-1644919216)] = StringCache.LookupString(-1644919170);
        Aliases[StringCache.LookupString(-1644919196)] = StringCache.LookupString(-1644919170);
        Aliases[StringCache.LookupString(-1644714280)] = StringCache.LookupString(-1644919170);
        NamesById[OidRegistry4.OidEntry59] = StringCache.LookupString(-1644919170);
        Aliases[StringCache.LookupString(-1644918895)] = StringCache.LookupString(-1644918849);
        Aliases[StringCache.LookupString(-1644918875)] = StringCache.LookupString(-1644918849);
        Aliases[StringCache.LookupString(-1644714298)] = StringCache.LookupString(-1644918849);
        NamesById[OidRegistry4.OidEntry60] = StringCache.LookupString(-1644918849);
        Aliases[StringCache.LookupString(-1644918826)] = StringCache.LookupString(-1644918788);
        Aliases[StringCache.LookupString(-1644918806)] = StringCache.LookupString(-1644918788);
        Aliases[StringCache.LookupString(-1644714260)] = StringCache.LookupString(-1644918788);
        NamesById[OidRegistry4.OidEntry61] = StringCache.LookupString(-1644918788);
        Aliases[StringCache.LookupString(-1644919017)] = StringCache.LookupString(-1644918979);
        Aliases[StringCache.LookupString(-1644918997)] = StringCache.LookupString(-1644918979);
        Aliases[StringCache.LookupString(-1644714470)] = StringCache.LookupString(-1644918979);
        NamesById[OidRegistry4.OidEntry62] = StringCache.LookupString(-1644918979);
        // Two aliases for a name with no identifier in either direction, so resolving them stops
        // at the canonical text.
        Aliases[StringCache.LookupString(-1644918956)] = StringCache.LookupString(-1644759226);
        Aliases[StringCache.LookupString(-1644918976)] = StringCache.LookupString(-1644759226);
        // Seven aliases lead to a name shared by FunctionEntry1 and BranchThreeLeafE. As with the
        // other shared names, the reverse pass keeps only the first identifier listed,
        // FunctionEntry1.
        Aliases[StringCache.LookupString(-1644772256)] = StringCache.LookupString(-1644918932);
        Aliases[StringCache.LookupString(-1644920677)] = StringCache.LookupString(-1644918932);
        Aliases[StringCache.LookupString(-1644920694)] = StringCache.LookupString(-1644918932);
        Aliases[StringCache.LookupString(-1644713009)] = StringCache.LookupString(-1644918932);
        Aliases[StringCache.LookupString(-1644920652)] = StringCache.LookupString(-1644918932);
        Aliases[StringCache.LookupString(-1644713053)] = StringCache.LookupString(-1644918932);
        Aliases[StringCache.LookupString(-1644920669)] = StringCache.LookupString(-1644918932);
        NamesById[FunctionProviders.FunctionEntry1] = StringCache.LookupString(-1644918932);
        NamesById[OidTree.BranchThreeLeafE] = StringCache.LookupString(-1644918932);
        // FunctionEntry2 to FunctionEntry5 each get six aliases and exactly one identifier. Their
        // reverse entries undo these mappings one for one.
        Aliases[StringCache.LookupString(-1644920626)] = StringCache.LookupString(-1644920581);
        Aliases[StringCache.LookupString(-1644920608)] = StringCache.LookupString(-1644920581);
        Aliases[StringCache.LookupString(-1644920820)] = StringCache.LookupString(-1644920581);
        Aliases[StringCache.LookupString(-1644920774)] = StringCache.LookupString(-1644920581);
        Aliases[StringCache.LookupString(-1644712965)] = StringCache.LookupString(-1644920581);
        Aliases[StringCache.LookupString(-1644920797)] = StringCache.LookupString(-1644920581);
        NamesById[FunctionProviders.FunctionEntry2] = StringCache.LookupString(-1644920581);
        Aliases[StringCache.LookupString(-1644920760)] = StringCache.LookupString(-1644920715);
        Aliases[StringCache.LookupString(-1644920734)] = StringCache.LookupString(-1644920715);
        Aliases[StringCache.LookupString(-1644920434)] = StringCache.LookupString(-1644920715);
        Aliases[StringCache.LookupString(-1644920396)] = StringCache.LookupString(-1644920715);
        Aliases[StringCache.LookupString(-1644712991)] = StringCache.LookupString(-1644920715);
        Aliases[StringCache.LookupString(-1644920355)] = StringCache.LookupString(-1644920715);
        NamesById[FunctionProviders.FunctionEntry3] = StringCache.LookupString(-1644920715);
        Aliases[StringCache.LookupString(-1644920374)] = StringCache.LookupString(-1644920329);
        Aliases[StringCache.LookupString(-1644920548)] = StringCache.LookupString(-1644920329);
        Aliases[StringCache.LookupString(-1644920568)] = StringCache.LookupString(-1644920329);
        Aliases[StringCache.LookupString(-1644920522)] = StringCache.LookupString(-1644920329);
        Aliases[StringCache.LookupString(-1644713201)] = StringCache.LookupString(-1644920329);
        Aliases[StringCache.LookupString(-1644920481)] = StringCache.LookupString(-1644920329);
        NamesById[FunctionProviders.FunctionEntry4] = StringCache.LookupString(-1644920329);
        Aliases[StringCache.LookupString(-1644920508)] = StringCache.LookupString(-1644920463);
        Aliases[StringCache.LookupString(-1644920162)] = StringCache.LookupString(-1644920463);
        Aliases[StringCache.LookupString(-1644920182)] = StringCache.LookupString(-1644920463);
        Aliases[StringCache.LookupString(-1644920144)] = StringCache.LookupString(-1644920463);
        Aliases[StringCache.LookupString(-1644713163)] = StringCache.LookupString(-1644920463);
        Aliases[StringCache.LookupString(-1644920103)] = StringCache.LookupString(-1644920463);
        NamesById[FunctionProviders.FunctionEntry5] = StringCache.LookupString(-1644920463);
        // BranchThreeLeafF gets three aliases. Unlike leaves A, B and C above, it is set apart
        // from its siblings, which only changes its position in the statements.
        Aliases[StringCache.LookupString(-1644920122)] = StringCache.LookupString(-1644920084);
        Aliases[StringCache.LookupString(-1644920297)] = StringCache.LookupString(-1644920084);
        Aliases[StringCache.LookupString(-1644920258)] = StringCache.LookupString(-1644920084);
        NamesById[OidTree.BranchThreeLeafF] = StringCache.LookupString(-1644920084);
        // OidRegistry4 entries 63 to 66 each take three aliases and one identifier, the same shape
        // as entries 59 to 62.
        Aliases[StringCache.LookupString(-1644920287)] = StringCache.LookupString(-1644920244);
        Aliases[StringCache.LookupString(-1644920204)] = StringCache.LookupString(-1644920244);
        Aliases[StringCache.LookupString(-1644714496)] = StringCache.LookupString(-1644920244);
        NamesById[OidRegistry4.OidEntry63] = StringCache.LookupString(-1644920244);
        Aliases[StringCache.LookupString(-1644919908)] = StringCache.LookupString(-1644919925);
        Aliases[StringCache.LookupString(-1644919885)] = StringCache.LookupString(-1644919925);
        Aliases[StringCache.LookupString(-1644714456)] = StringCache.LookupString(-1644919925);
        NamesById[OidRegistry4.OidEntry64] = StringCache.LookupString(-1644919925);
        Aliases[StringCache.LookupString(-1644919845)] = StringCache.LookupString(-1644919866);
        Aliases[StringCache.LookupString(-1644919826)] = StringCache.LookupString(-1644919866);
        Aliases[StringCache.LookupString(-1644714416)] = StringCache.LookupString(-1644919866);
        NamesById[OidRegistry4.OidEntry65] = StringCache.LookupString(-1644919866);
        Aliases[StringCache.LookupString(-1644920042)] = StringCache.LookupString(-1644920003);
        Aliases[StringCache.LookupString(-1644920027)] = StringCache.LookupString(-1644920003);
        Aliases[StringCache.LookupString(-1644714376)] = StringCache.LookupString(-1644920003);
        NamesById[OidRegistry4.OidEntry66] = StringCache.LookupString(-1644920003);
        // An alias-only pair: the canonical name has no identifier mapping in either table.
        Aliases[StringCache.LookupString(-1644919987)] = StringCache.LookupString(-1644919947);
        Aliases[StringCache.LookupString(-1644913507)] = StringCache.LookupString(-1644919947);
        // StringConstants values are used as NamesById keys here and as IdsByName values later. So
        // these constants must be usable as EncodedText, or this type's initialisation cannot
        // compile or complete.
        Aliases[StringCache.LookupString(-1644913531)] = StringCache.LookupString(-1644913488);
        Aliases[StringCache.LookupString(-1644913445)] = StringCache.LookupString(-1644913488);
        Aliases[StringCache.LookupString(-1644913471)] = StringCache.LookupString(-1644913488);
        Aliases[StringCache.LookupString(-1644913431)] = StringCache.LookupString(-1644913488);
        Aliases[StringCache.LookupString(-1644694736)] = StringCache.LookupString(-1644913488);
        Aliases[StringCache.LookupString(-1644913648)] = StringCache.LookupString(-1644913488);
        NamesById[StringConstants.AltLevelTwoText] = StringCache.LookupString(-1644913488);
        Aliases[StringCache.LookupString(-1644913605)] = StringCache.LookupString(-1644913632);
        Aliases[StringCache.LookupString(-1644913595)] = StringCache.LookupString(-1644913632);
        Aliases[StringCache.LookupString(-1644913555)] = StringCache.LookupString(-1644913632);
        Aliases[StringCache.LookupString(-1644913257)] = StringCache.LookupString(-1644913632);
        Aliases[StringCache.LookupString(-1644694696)] = StringCache.LookupString(-1644913632);
        Aliases[StringCache.LookupString(-1644913224)] = StringCache.LookupString(-1644913632);
        NamesById[StringConstants.AltLevelTwoAltText] = StringCache.LookupString(-1644913632);
        Aliases[StringCache.LookupString(-1644913187)] = StringCache.LookupString(-1644913206);
        Aliases[StringCache.LookupString(-1644913169)] = StringCache.LookupString(-1644913206);
        Aliases[StringCache.LookupString(-1644913385)] = StringCache.LookupString(-1644913206);
        Aliases[StringCache.LookupString(-1644913351)] = StringCache.LookupString(-1644913206);
        Aliases[StringCache.LookupString(-1644694718)] = StringCache.LookupString(-1644913206);
        Aliases[StringCache.LookupString(-1644913374)] = StringCache.LookupString(-1644913206);
        NamesById[StringConstants.AltLevelTwoTextB] = StringCache.LookupString(-1644913206);
        Aliases[StringCache.LookupString(-1644913337)] = StringCache.LookupString(-1644913300);
        Aliases[StringCache.LookupString(-1644913007)] = StringCache.LookupString(-1644913300);
        Aliases[StringCache.LookupString(-1644912967)] = StringCache.LookupString(-1644913300);
        Aliases[StringCache.LookupString(-1644912989)] = StringCache.LookupString(-1644913300);
        Aliases[StringCache.LookupString(-1644694684)] = StringCache.LookupString(-1644913300);
        Aliases[StringCache.LookupString(-1644912956)] = StringCache.LookupString(-1644913300);
        NamesById[StringConstants.AltLevelTwoTextC] = StringCache.LookupString(-1644913300);
        Aliases[StringCache.LookupString(-1644912919)] = StringCache.LookupString(-1644913130);
        Aliases[StringCache.LookupString(-1644913093)] = StringCache.LookupString(-1644913130);
        Aliases[StringCache.LookupString(-1644913117)] = StringCache.LookupString(-1644913130);
        Aliases[StringCache.LookupString(-1644913083)] = StringCache.LookupString(-1644913130);
        Aliases[StringCache.LookupString(-1644950386)] = StringCache.LookupString(-1644913130);
        Aliases[StringCache.LookupString(-1644913042)] = StringCache.LookupString(-1644913130);
        NamesById[StringConstants.AltLevelTwoTextD] = StringCache.LookupString(-1644913130);
        // Another alias-only pair with no identifier. It is resolved purely within Aliases.
        Aliases[StringCache.LookupString(-1644912749)] = StringCache.LookupString(-1644759182);
        Aliases[StringCache.LookupString(-1644912715)] = StringCache.LookupString(-1644759182);
        // NodeTree leaves, from first to tenth, follow. The first five have six aliases each and
        // the last five have three, and each maps one-to-one to its identifier.
        Aliases[StringCache.LookupString(-1644912673)] = StringCache.LookupString(-1644912700);
        Aliases[StringCache.LookupString(-1644912663)] = StringCache.LookupString(-1644912700);
        Aliases[StringCache.LookupString(-1644912879)] = StringCache.LookupString(-1644912700);
        Aliases[StringCache.LookupString(-1644912837)] = StringCache.LookupString(-1644912700);
        Aliases[StringCache.LookupString(-1644950280)] = StringCache.LookupString(-1644912700);
        Aliases[StringCache.LookupString(-1644912804)] = StringCache.LookupString(-1644912700);
        NamesById[NodeTree.GroupFirstLeaf] = StringCache.LookupString(-1644912700);
        Aliases[StringCache.LookupString(-1644912831)] = StringCache.LookupString(-1644912792);
        Aliases[StringCache.LookupString(-1644914545)] = StringCache.LookupString(-1644912792);
        Aliases[StringCache.LookupString(-1644914511)] = StringCache.LookupString(-1644912792);
        Aliases[StringCache.LookupString(-1644914475)] = StringCache.LookupString(-1644912792);
        Aliases[StringCache.LookupString(-1644950302)] = StringCache.LookupString(-1644912792);
        Aliases[StringCache.LookupString(-1644914440)] = StringCache.LookupString(-1644912792);
        NamesById[NodeTree.GroupSecondLeaf] = StringCache.LookupString(-1644912792);
        Aliases[StringCache.LookupString(-1644914657)] = StringCache.LookupString(-1644914682);
        Aliases[StringCache.LookupString(-1644914651)] = StringCache.LookupString(-1644914682);
        Aliases[StringCache.LookupString(-1644914609)] = StringCache.LookupString(-1644914682);
        Aliases[StringCache.LookupString(-1644914573)] = StringCache.LookupString(-1644914682);
        Aliases[StringCache.LookupString(-1644950522)] = StringCache.LookupString(-1644914682);
        Aliases[StringCache.LookupString(-1644914282)] = StringCache.LookupString(-1644914682);
        NamesById[NodeTree.GroupThirdLeaf] = StringCache.LookupString(-1644914682);
        Aliases[StringCache.LookupString(-1644914251)] = StringCache.LookupString(-1644914212);
        Aliases[StringCache.LookupString(-1644914237)] = StringCache.LookupString(-1644914212);
        Aliases[StringCache.LookupString(-1644914203)] = StringCache.LookupString(-1644914212);
        Aliases[StringCache.LookupString(-1644914423)] = StringCache.LookupString(-1644914212);
        Aliases[StringCache.LookupString(-1644950486)] = StringCache.LookupString(-1644914212);
        Aliases[StringCache.LookupString(-1644914388)] = StringCache.LookupString(-1644914212);
        NamesById[NodeTree.GroupFourthLeaf] = StringCache.LookupString(-1644914212);
        Aliases[StringCache.LookupString(-1644914349)] = StringCache.LookupString(-1644914310);
        Aliases[StringCache.LookupString(-1644914023)] = StringCache.LookupString(-1644914310);
        Aliases[StringCache.LookupString(-1644914045)] = StringCache.LookupString(-1644914310);
        Aliases[StringCache.LookupString(-1644914009)] = StringCache.LookupString(-1644914310);
        Aliases[StringCache.LookupString(-1644950450)] = StringCache.LookupString(-1644914310);
        Aliases[StringCache.LookupString(-1644913974)] = StringCache.LookupString(-1644914310);
        NamesById[NodeTree.GroupFifthLeaf] = StringCache.LookupString(-1644914310);
        // From the sixth leaf on, the groups drop to three aliases. Lookups treat them no
        // differently.
        Aliases[StringCache.LookupString(-1644913943)] = StringCache.LookupString(-1644714795);
        Aliases[StringCache.LookupString(-1644914163)] = StringCache.LookupString(-1644714795);
        Aliases[StringCache.LookupString(-1644950414)] = StringCache.LookupString(-1644714795);
        NamesById[NodeTree.GroupSixthLeaf] = StringCache.LookupString(-1644714795);
        Aliases[StringCache.LookupString(-1644914126)] = StringCache.LookupString(-1644914089);
        Aliases[StringCache.LookupString(-1644914059)] = StringCache.LookupString(-1644914089);
        Aliases[StringCache.LookupString(-1644714400)] = StringCache.LookupString(-1644914089);
        NamesById[NodeTree.GroupSeventhLeaf] = StringCache.LookupString(-1644914089);
        Aliases[StringCache.LookupString(-1644913765)] = StringCache.LookupString(-1644913732);
        Aliases[StringCache.LookupString(-1644913758)] = StringCache.LookupString(-1644913732);
        Aliases[StringCache.LookupString(-1644714106)] = StringCache.LookupString(-1644913732);
        NamesById[NodeTree.GroupEighthLeaf] = StringCache.LookupString(-1644913732);
        Aliases[StringCache.LookupString(-1644913728)] = StringCache.LookupString(-1644913691);
        Aliases[StringCache.LookupString(-1644913909)] = StringCache.LookupString(-1644913691);
        Aliases[StringCache.LookupString(-1644714076)] = StringCache.LookupString(-1644913691);
        NamesById[NodeTree.GroupNinthLeaf] = StringCache.LookupString(-1644913691);
        Aliases[StringCache.LookupString(-1644913879)] = StringCache.LookupString(-1644913838);
        Aliases[StringCache.LookupString(-1644913808)] = StringCache.LookupString(-1644913838);
        Aliases[StringCache.LookupString(-1644714038)] = StringCache.LookupString(-1644913838);
        NamesById[NodeTree.GroupTenthLeaf] = StringCache.LookupString(-1644913838);
        // Five alias pairs whose canonical names have no identifier, like the other alias-only
        // groups above.
        Aliases[StringCache.LookupString(-1644915562)] = StringCache.LookupString(-1644915581);
        Aliases[StringCache.LookupString(-1644915537)] = StringCache.LookupString(-1644915581);
        Aliases[StringCache.LookupString(-1644915493)] = StringCache.LookupString(-1644915514);
        Aliases[StringCache.LookupString(-1644915476)] = StringCache.LookupString(-1644915514);
        Aliases[StringCache.LookupString(-1644915686)] = StringCache.LookupString(-1644915711);
        Aliases[StringCache.LookupString(-1644915665)] = StringCache.LookupString(-1644915711);
        Aliases[StringCache.LookupString(-1644915627)] = StringCache.LookupString(-1644915648);
        Aliases[StringCache.LookupString(-1644915602)] = StringCache.LookupString(-1644915648);
        Aliases[StringCache.LookupString(-1644915308)] = StringCache.LookupString(-1644915325);
        Aliases[StringCache.LookupString(-1644915287)] = StringCache.LookupString(-1644915325);
        // NameKeys.FirstKey and SecondKey each collect four aliases and one identifier.
        Aliases[StringCache.LookupString(-1644927303)] = StringCache.LookupString(-1644757865);
        Aliases[StringCache.LookupString(-1644927319)] = StringCache.LookupString(-1644757865);
        Aliases[StringCache.LookupString(-1644714758)] = StringCache.LookupString(-1644757865);
        Aliases[StringCache.LookupString(-1644915241)] = StringCache.LookupString(-1644757865);
        NamesById[NameKeys.FirstKey] = StringCache.LookupString(-1644757865);
        Aliases[StringCache.LookupString(-1644927676)] = StringCache.LookupString(-1644757884);
        Aliases[StringCache.LookupString(-1644931739)] = StringCache.LookupString(-1644757884);
        Aliases[StringCache.LookupString(-1644714947)] = StringCache.LookupString(-1644757884);
        Aliases[StringCache.LookupString(-1644915201)] = StringCache.LookupString(-1644757884);
        NamesById[NameKeys.SecondKey] = StringCache.LookupString(-1644757884);
        // ObjectIdentifiers7 Level1G and Level1H each have six aliases and a matching reverse
        // entry.
        Aliases[StringCache.LookupString(-1644915231)] = StringCache.LookupString(-1644757793);
        Aliases[StringCache.LookupString(-1644695006)] = StringCache.LookupString(-1644757793);
        Aliases[StringCache.LookupString(-1644714910)] = StringCache.LookupString(-1644757793);
        Aliases[StringCache.LookupString(-1644714568)] = StringCache.LookupString(-1644757793);
        Aliases[StringCache.LookupString(-1644915448)] = StringCache.LookupString(-1644757793);
        Aliases[StringCache.LookupString(-1644915419)] = StringCache.LookupString(-1644757793);
        NamesById[ObjectIdentifiers7.Level1G] = StringCache.LookupString(-1644757793);
        Aliases[StringCache.LookupString(-1644915335)] = StringCache.LookupString(-1644757783);
        Aliases[StringCache.LookupString(-1644694920)] = StringCache.LookupString(-1644757783);
        Aliases[StringCache.LookupString(-1644714551)] = StringCache.LookupString(-1644757783);
        Aliases[StringCache.LookupString(-1644714521)] = StringCache.LookupString(-1644757783);
        Aliases[StringCache.LookupString(-1644915360)] = StringCache.LookupString(-1644757783);
        Aliases[StringCache.LookupString(-1644915011)] = StringCache.LookupString(-1644757783);
        NamesById[ObjectIdentifiers7.Level1H] = StringCache.LookupString(-1644757783);
        // Catalog2 entries F and D have a single alias each, the smallest groups in the table.
        Aliases[StringCache.LookupString(-1644714008)] = StringCache.LookupString(-1644914991);
        NamesById[Catalog2.EntryF] = StringCache.LookupString(-1644914991);
        Aliases[StringCache.LookupString(-1644714220)] = StringCache.LookupString(-1644914947);
        NamesById[Catalog2.EntryD] = StringCache.LookupString(-1644914947);
        // Reverse pass: each canonical name that has an identifier gets exactly one here, in the
        // same order as the groups above. For names shared by several identifiers, the first one
        // listed is kept. Because the table ignores case, a name written in any letter case finds
        // its identifier.
        IdsByName[StringCache.LookupString(-1644916804)] = PathRegistry.Step3;
        IdsByName[StringCache.LookupString(-1644916770)] = PathRegistry.Step4;
        IdsByName[StringCache.LookupString(-1644916750)] = PathRegistry.Step5;
        IdsByName[StringCache.LookupString(-1644916963)] = PathRegistry.Step6;
        IdsByName[StringCache.LookupString(-1644916978)] = PathRegistry.Step15;
        IdsByName[StringCache.LookupString(-1644916939)] = PathRegistry.Step12;
        IdsByName[StringCache.LookupString(-1644916960)] = PathRegistry.Step13;
        IdsByName[StringCache.LookupString(-1644916913)] = PathRegistry.Step14;
        IdsByName[StringCache.LookupString(-1644916870)] = PathRegistry.Step16;
        IdsByName[StringCache.LookupString(-1644918628)] = PathRegistry.Step17;
        IdsByName[StringCache.LookupString(-1644918650)] = OidRegistry4.OidEntry67;
        IdsByName[StringCache.LookupString(-1644918612)] = OidRegistry4.OidEntry68;
        IdsByName[StringCache.LookupString(-1644918566)] = OidRegistry4.OidEntry69;
        IdsByName[StringCache.LookupString(-1644918592)] = OidRegistry4.OidEntry70;
        // Six names collapse onto Step11: the Step11 group's own name and the five six-alias
        // groups that had no NamesById line. Any of these six names resolves to Step11, but Step11
        // resolves back only to the first.
        IdsByName[StringCache.LookupString(-1644918759)] = PathRegistry.Step11;
        IdsByName[StringCache.LookupString(-1644918776)] = PathRegistry.Step11;
        IdsByName[StringCache.LookupString(-1644918348)] = PathRegistry.Step11;
        IdsByName[StringCache.LookupString(-1644918444)] = PathRegistry.Step11;
        IdsByName[StringCache.LookupString(-1644918028)] = PathRegistry.Step11;
        IdsByName[StringCache.LookupString(-1644917868)] = PathRegistry.Step11;
        // Leaves B, A and C appear in the same order as in the forward table, each one-to-one.
        IdsByName[StringCache.LookupString(-1644917964)] = OidTree.BranchThreeLeafB;
        IdsByName[StringCache.LookupString(-1644917923)] = OidTree.BranchThreeLeafA;
        IdsByName[StringCache.LookupString(-1644917942)] = OidTree.BranchThreeLeafC;
        // Only FunctionEntry6 is stored. Identifier10 shares this name in NamesById but cannot be
        // reached from the name.
        IdsByName[StringCache.LookupString(-1644919745)] = FunctionProviders.FunctionEntry6;
        IdsByName[StringCache.LookupString(-1644919404)] = OidRegistry4.OidEntry55;
        IdsByName[StringCache.LookupString(-1644919326)] = OidRegistry4.OidEntry56;
        IdsByName[StringCache.LookupString(-1644919448)] = OidRegistry4.OidEntry57;
        IdsByName[StringCache.LookupString(-1644919050)] = OidRegistry4.OidEntry58;
        IdsByName[StringCache.LookupString(-1644919170)] = OidRegistry4.OidEntry59;
        IdsByName[StringCache.LookupString(-1644918849)] = OidRegistry4.OidEntry60;
        IdsByName[StringCache.LookupString(-1644918788)] = OidRegistry4.OidEntry61;
        IdsByName[StringCache.LookupString(-1644918979)] = OidRegistry4.OidEntry62;
        // FunctionEntry1 is kept over BranchThreeLeafE, which shares the name forward only.
        IdsByName[StringCache.LookupString(-1644918932)] = FunctionProviders.FunctionEntry1;
        IdsByName[StringCache.LookupString(-1644920581)] = FunctionProviders.FunctionEntry2;
        IdsByName[StringCache.LookupString(-1644920715)] = FunctionProviders.FunctionEntry3;
        IdsByName[StringCache.LookupString(-1644920329)] = FunctionProviders.FunctionEntry4;
        IdsByName[StringCache.LookupString(-1644920463)] = FunctionProviders.FunctionEntry5;
        IdsByName[StringCache.LookupString(-1644920084)] = OidTree.BranchThreeLeafF;
        IdsByName[StringCache.LookupString(-1644920244)] = OidRegistry4.OidEntry63;
        IdsByName[StringCache.LookupString(-1644919925)] = OidRegistry4.OidEntry64;
        IdsByName[StringCache.LookupString(-1644919866)] = OidRegistry4.OidEntry65;
        IdsByName[StringCache.LookupString(-1644920003)] = OidRegistry4.OidEntry66;
        // The StringConstants identifiers map back one-to-one, mirroring the forward entries for
        // the same five names.
        IdsByName[StringCache.LookupString(-1644913488)] = StringConstants.AltLevelTwoText;
        IdsByName[StringCache.LookupString(-1644913632)] = StringConstants.AltLevelTwoAltText;
        IdsByName[StringCache.LookupString(-1644913206)] = StringConstants.AltLevelTwoTextB;
        IdsByName[StringCache.LookupString(-1644913300)] = StringConstants.AltLevelTwoTextC;
        IdsByName[StringCache.LookupString(-1644913130)] = StringConstants.AltLevelTwoTextD;
        // The ten NodeTree leaves map back in order, from first to tenth.
        IdsByName[StringCache.LookupString(-1644912700)] = NodeTree.GroupFirstLeaf;
        IdsByName[StringCache.LookupString(-1644912792)] = NodeTree.GroupSecondLeaf;
        IdsByName[StringCache.LookupString(-1644914682)] = NodeTree.GroupThirdLeaf;
        IdsByName[StringCache.LookupString(-1644914212)] = NodeTree.GroupFourthLeaf;
        IdsByName[StringCache.LookupString(-1644914310)] = NodeTree.GroupFifthLeaf;
        IdsByName[StringCache.LookupString(-1644714795)] = NodeTree.GroupSixthLeaf;
        IdsByName[StringCache.LookupString(-1644914089)] = NodeTree.GroupSeventhLeaf;
        IdsByName[StringCache.LookupString(-1644913732)] = NodeTree.GroupEighthLeaf;
        IdsByName[StringCache.LookupString(-1644913691)] = NodeTree.GroupNinthLeaf;
        IdsByName[StringCache.LookupString(-1644913838)] = NodeTree.GroupTenthLeaf;
        // The last reverse entries cover NameKeys, ObjectIdentifiers7 and Catalog2, one identifier
        // per name.
        IdsByName[StringCache.LookupString(-1644757865)] = NameKeys.FirstKey;
        IdsByName[StringCache.LookupString(-1644757884)] = NameKeys.SecondKey;
        IdsByName[StringCache.LookupString(-1644757793)] = ObjectIdentifiers7.Level1G;
        IdsByName[StringCache.LookupString(-1644757783)] = ObjectIdentifiers7.Level1H;
        IdsByName[StringCache.LookupString(-1644914991)] = Catalog2.EntryF;
        IdsByName[StringCache.LookupString(-1644914947)] = Catalog2.EntryD;
        // Register takes a name, an identifier or null, and a flag. These five listed calls pass
        // true and the loops below pass false, so the flag is the only argument that tells the two
        // kinds of call apart. They run before the loops, so whatever Register does with a
        // repeated name, these names are seen first.
        Register(StringCache.LookupString(-1644765239), KnownOids.ThirdBranch, true);
        // Three of the five calls pass null as the identifier. For initialisation to finish,
        // Register has to accept a name with no identifier.
        Register(StringCache.LookupString(-1644706031), null, true);
        Register(StringCache.LookupString(-1644707652), null, true);
        // The other identifier supplied in this list is KnownOids.FourthBranch, alongside
        // ThirdBranch above.
        Register(StringCache.LookupString(-1644714233), KnownOids.FourthBranch, true);
        Register(StringCache.LookupString(-1644707373), null, true);
        // Reading TextFormat.byName runs TextFormat's static setup if it has not run yet. Code
        // that setup runs which reads NameRegistry2 would see these tables as they stand at this
        // point. Values come in the order the dictionary yields, which Dictionary does not promise
        // to be insertion order. Changing byName during this loop would make the enumerator throw
        // InvalidOperationException.
        foreach (TextFormat format in TextFormat.byName.Values)
        {
            // Each format supplies its own name and identifier, and passing false marks these
            // calls as table-derived rather than listed.
            Register(format.GetName(), format.GetIdentifier(), false);
        }
        // Descriptors are registered after every TextFormat value, so any name that appears in
        // both tables reaches Register from TextFormat first. As above, reading ByName may run
        // NamedDescriptor's static setup at this point.
        foreach (NamedDescriptor descriptor in NamedDescriptor.ByName.Values)
        {
            // Same call shape as the format loop: name and identifier from the descriptor, with
            // the flag false.
            Register(descriptor.GetName(), descriptor.GetIdentifier(), false);
        }
    }
}
