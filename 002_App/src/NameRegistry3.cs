internal partial class NameRegistry3 : ServiceBinding6
{
    /// <summary>
    /// Maps alias names to kinds, and several names can share one kind: Step6 and Step11 each get
    /// five names, and Step15 gets four.
    /// </summary>
    internal static readonly System.Collections.Generic.Dictionary<string, EncodedText> NameToKind;

    /// <summary>
    /// Filled by the static constructor with five codecs, keyed by the same five strings that map
    /// to Step11 in NameToKind, so a name found here is also found there.
    /// </summary>
    internal static readonly System.Collections.Generic.Dictionary<string, IdentifiedObject> NameToCodec;

    /// <summary>
    /// A reverse lookup filled on its own with two entries; neither kind is a value added to
    /// NameToKind, so this is not the inverse of that map.
    /// </summary>
    internal static readonly System.Collections.Generic.Dictionary<EncodedText, string> KindToName;

    /// <summary>
    /// A set filled independently of the maps: it holds Identifier10, which no name maps to, and
    /// leaves out the PathRegistry, OidTree and ObjectIdentifiers7 kinds, so a kind reached through
    /// NameToKind need not be a member.
    /// </summary>
    internal static readonly System.Collections.Generic.HashSet<EncodedText> KnownKinds;

    /// <summary>
    /// Runs once, before the type is first used, so both instance constructors always see filled
    /// collections; if any Add here throws, the runtime reports TypeInitializationException and the
    /// type stays unusable afterwards.
    /// </summary>
    static NameRegistry3()
    {
        // The name-keyed maps use ordinal, case-insensitive comparison, so a key that differs only
        // in letter case finds the same entry, and two such keys count as duplicates.
        NameToKind = new System.Collections.Generic.Dictionary<string, EncodedText>((System.Collections.Generic.IEqualityComparer<string>)System.StringComparer.OrdinalIgnoreCase);
        NameToCodec = new System.Collections.Generic.Dictionary<string, IdentifiedObject>((System.Collections.Generic.IEqualityComparer<string>)System.StringComparer.OrdinalIgnoreCase);
        // The kind-keyed collections rely on EncodedText's own equality, so matching depends on
        // how that type compares values.
        KindToName = new System.Collections.Generic.Dictionary<EncodedText, string>();
        KnownKinds = new System.Collections.Generic.HashSet<EncodedText>();
        // Dictionary.Add throws on an existing key instead of overwriting it, so every name string
        // below must be distinct under the case-insensitive comparer; a repeat would fail type
        // initialization.
        NameToKind.Add(StringCache.LookupString(-1644712674), PathRegistry.ebpe);
        NameToKind.Add(StringCache.LookupString(-1644712701), PathRegistry.ebpe);
        NameToKind.Add(StringCache.LookupString(-1644712654), PathRegistry.Step5);
        NameToKind.Add(StringCache.LookupString(-1644712617), PathRegistry.Step5);
        NameToKind.Add(StringCache.LookupString(-1644951080), PathRegistry.Step5);
        NameToKind.Add(StringCache.LookupString(-1644712634), PathRegistry.Step6);
        NameToKind.Add(StringCache.LookupString(-1644712598), PathRegistry.Step6);
        NameToKind.Add(StringCache.LookupString(-1644712311), PathRegistry.Step6);
        NameToKind.Add(StringCache.LookupString(-1644712261), PathRegistry.Step6);
        NameToKind.Add(StringCache.LookupString(-1644712284), PathRegistry.Step15);
        NameToKind.Add(StringCache.LookupString(-1644712246), PathRegistry.Step15);
        NameToKind.Add(StringCache.LookupString(-1644712213), PathRegistry.Step15);
        NameToKind.Add(StringCache.LookupString(-1644712425), PathRegistry.Step15);
        NameToKind.Add(StringCache.LookupString(-1644712446), PathRegistry.Step12);
        NameToKind.Add(StringCache.LookupString(-1644712416), PathRegistry.Step12);
        NameToKind.Add(StringCache.LookupString(-1644712383), PathRegistry.Step12);
        NameToKind.Add(StringCache.LookupString(-1644712339), PathRegistry.Step12);
        NameToKind.Add(StringCache.LookupString(-1644712040), PathRegistry.Step13);
        NameToKind.Add(StringCache.LookupString(-1644712002), PathRegistry.Step13);
        NameToKind.Add(StringCache.LookupString(-1644711969), PathRegistry.Step13);
        NameToKind.Add(StringCache.LookupString(-1644711989), PathRegistry.Step13);
        NameToKind.Add(StringCache.LookupString(-1644711946), PathRegistry.Step14);
        NameToKind.Add(StringCache.LookupString(-1644712172), PathRegistry.Step14);
        NameToKind.Add(StringCache.LookupString(-1644712139), PathRegistry.Step14);
        NameToKind.Add(StringCache.LookupString(-1644712159), PathRegistry.Step14);
        NameToKind.Add(StringCache.LookupString(-1644712116), PathRegistry.ebpr);
        NameToKind.Add(StringCache.LookupString(-1644712087), PathRegistry.ebpr);
        NameToKind.Add(StringCache.LookupString(-1644713851), PathRegistry.ebpr);
        NameToKind.Add(StringCache.LookupString(-1644713812), PathRegistry.ebpr);
        NameToKind.Add(StringCache.LookupString(-1644713770), PathRegistry.Step17);
        NameToKind.Add(StringCache.LookupString(-1644713741), PathRegistry.Step17);
        NameToKind.Add(StringCache.LookupString(-1644713969), PathRegistry.Step17);
        NameToKind.Add(StringCache.LookupString(-1644713930), PathRegistry.Step17);
        // These five names also key the codecs built at the end of this constructor, in the same
        // order.
        NameToKind.Add(StringCache.LookupString(-1644713728), PathRegistry.Step11);
        NameToKind.Add(StringCache.LookupString(-1644713685), PathRegistry.Step11);
        NameToKind.Add(StringCache.LookupString(-1644713652), PathRegistry.Step11);
        NameToKind.Add(StringCache.LookupString(-1644713615), PathRegistry.Step11);
        NameToKind.Add(StringCache.LookupString(-1644713318), PathRegistry.Step11);
        // One more Step6 name, placed after the Step11 group; insertion order has no effect on
        // lookups.
        NameToKind.Add(StringCache.LookupString(-1644951093), PathRegistry.Step6);
        // Each OidTree, NameKeys and ObjectIdentifiers7 kind gets two names, except NameKeys.ciot,
        // which gets three.
        NameToKind.Add(StringCache.LookupString(-1644713273), OidTree.dwip);
        NameToKind.Add(StringCache.LookupString(-1644713242), OidTree.dwip);
        NameToKind.Add(StringCache.LookupString(-1644713281), OidTree.dwio);
        NameToKind.Add(StringCache.LookupString(-1644713250), OidTree.dwio);
        NameToKind.Add(StringCache.LookupString(-1644713457), OidTree.BranchThreeLeafC);
        NameToKind.Add(StringCache.LookupString(-1644713426), OidTree.BranchThreeLeafC);
        NameToKind.Add(StringCache.LookupString(-1644714758), NameKeys.cios);
        NameToKind.Add(StringCache.LookupString(-1644951051), NameKeys.cios);
        NameToKind.Add(StringCache.LookupString(-1644714947), NameKeys.ciot);
        NameToKind.Add(StringCache.LookupString(-1644714976), NameKeys.ciot);
        NameToKind.Add(StringCache.LookupString(-1644714942), NameKeys.ciot);
        NameToKind.Add(StringCache.LookupString(-1644714910), ObjectIdentifiers7.Level1G);
        NameToKind.Add(StringCache.LookupString(-1644714568), ObjectIdentifiers7.Level1G);
        NameToKind.Add(StringCache.LookupString(-1644714551), ObjectIdentifiers7.Level1H);
        NameToKind.Add(StringCache.LookupString(-1644714521), ObjectIdentifiers7.Level1H);
        NameToKind.Add(StringCache.LookupString(-1644713385), FunctionProviders.eqga);
        NameToKind.Add(StringCache.LookupString(-1644713407), FunctionProviders.eqga);
        // From here each OidRegistry4, NodeTree and KnownOids kind has a single name;
        // FunctionProviders.eqen is the only kind in this stretch with two.
        NameToKind.Add(StringCache.LookupString(-1644713357), OidRegistry4.OidEntry55);
        NameToKind.Add(StringCache.LookupString(-1644713057), OidRegistry4.OidEntry56);
        NameToKind.Add(StringCache.LookupString(-1644713077), OidRegistry4.OidEntry57);
        NameToKind.Add(StringCache.LookupString(-1644713033), OidRegistry4.OidEntry58);
        NameToKind.Add(StringCache.LookupString(-1644714280), OidRegistry4.OidEntry59);
        NameToKind.Add(StringCache.LookupString(-1644714298), OidRegistry4.OidEntry60);
        NameToKind.Add(StringCache.LookupString(-1644714260), OidRegistry4.dpys);
        NameToKind.Add(StringCache.LookupString(-1644714470), OidRegistry4.OidEntry62);
        NameToKind.Add(StringCache.LookupString(-1644713053), FunctionProviders.eqen);
        NameToKind.Add(StringCache.LookupString(-1644713009), FunctionProviders.eqen);
        NameToKind.Add(StringCache.LookupString(-1644712965), FunctionProviders.eqer);
        NameToKind.Add(StringCache.LookupString(-1644712991), FunctionProviders.eqes);
        NameToKind.Add(StringCache.LookupString(-1644713201), FunctionProviders.eqet);
        NameToKind.Add(StringCache.LookupString(-1644713163), FunctionProviders.eqeu);
        NameToKind.Add(StringCache.LookupString(-1644714496), OidRegistry4.OidEntry63);
        NameToKind.Add(StringCache.LookupString(-1644714456), OidRegistry4.OidEntry64);
        NameToKind.Add(StringCache.LookupString(-1644714416), OidRegistry4.OidEntry65);
        NameToKind.Add(StringCache.LookupString(-1644714376), OidRegistry4.OidEntry66);
        NameToKind.Add(StringCache.LookupString(-1644950280), NodeTree.GroupFirstLeaf);
        NameToKind.Add(StringCache.LookupString(-1644950302), NodeTree.GroupSecondLeaf);
        NameToKind.Add(StringCache.LookupString(-1644950522), NodeTree.GroupThirdLeaf);
        NameToKind.Add(StringCache.LookupString(-1644950486), NodeTree.GroupFourthLeaf);
        NameToKind.Add(StringCache.LookupString(-1644950450), NodeTree.GroupFifthLeaf);
        NameToKind.Add(StringCache.LookupString(-1644950414), NodeTree.GroupSixthLeaf);
        NameToKind.Add(StringCache.LookupString(-1644714400), NodeTree.GroupSeventhLeaf);
        NameToKind.Add(StringCache.LookupString(-1644714106), NodeTree.GroupEighthLeaf);
        NameToKind.Add(StringCache.LookupString(-1644714076), NodeTree.GroupNinthLeaf);
        NameToKind.Add(StringCache.LookupString(-1644714038), NodeTree.GroupTenthLeaf);
        NameToKind.Add(StringCache.LookupString(-1644765239), KnownOids.ThirdBranch);
        NameToKind.Add(StringCache.LookupString(-1644714233), KnownOids.FourthBranch);
        // A second Add for either kind would throw during type initialization, just as a duplicate
        // name would above.
        KindToName.Add(PathRegistry.Step2, StringCache.LookupString(-1644767055));
        KindToName.Add(FunctionProviders.eqfz, StringCache.LookupString(-1644767061));
        // HashSet.Add returns false on a repeat instead of throwing, so a duplicate kind here
        // would be ignored without notice, unlike the dictionary Adds.
        KnownKinds.Add(FunctionProviders.eqga);
        KnownKinds.Add(WellKnownIdentifiers.Identifier10);
        KnownKinds.Add(OidRegistry4.OidEntry55);
        KnownKinds.Add(OidRegistry4.OidEntry56);
        KnownKinds.Add(OidRegistry4.OidEntry57);
        KnownKinds.Add(OidRegistry4.OidEntry58);
        KnownKinds.Add(OidRegistry4.OidEntry59);
        KnownKinds.Add(OidRegistry4.OidEntry60);
        KnownKinds.Add(OidRegistry4.dpys);
        KnownKinds.Add(OidRegistry4.OidEntry62);
        KnownKinds.Add(FunctionProviders.eqen);
        KnownKinds.Add(FunctionProviders.eqer);
        KnownKinds.Add(FunctionProviders.eqes);
        KnownKinds.Add(FunctionProviders.eqet);
        KnownKinds.Add(FunctionProviders.eqeu);
        KnownKinds.Add(OidRegistry4.OidEntry63);
        KnownKinds.Add(OidRegistry4.OidEntry64);
        KnownKinds.Add(OidRegistry4.OidEntry65);
        KnownKinds.Add(OidRegistry4.OidEntry66);
        KnownKinds.Add(NodeTree.GroupFirstLeaf);
        KnownKinds.Add(NodeTree.GroupSecondLeaf);
        KnownKinds.Add(NodeTree.GroupThirdLeaf);
        KnownKinds.Add(NodeTree.GroupFourthLeaf);
        KnownKinds.Add(NodeTree.GroupFifthLeaf);
        KnownKinds.Add(NodeTree.GroupSeventhLeaf);
        KnownKinds.Add(NodeTree.GroupEighthLeaf);
        KnownKinds.Add(NodeTree.GroupNinthLeaf);
        KnownKinds.Add(NodeTree.GroupTenthLeaf);
        KnownKinds.Add(NameKeys.cios);
        KnownKinds.Add(NameKeys.ciot);
        KnownKinds.Add(KnownOids.ThirdBranch);
        KnownKinds.Add(KnownOids.FourthBranch);
        // Each codec pairs a different OID constant with the same DefaultTypeReference.eygj and
        // passes an integer to the static fvrk overload: 20, 28, 32, 48 and 64 in turn. For
        // example, the name looked up with -1644713728 maps to Step11 in NameToKind and to the
        // codec built with 20 here.
        Cipher cipher20 = new Cipher(WellKnownIdentifiers.fsop, (IdentifiedObject)DefaultTypeReference.eygj);
        NameToCodec.Add(StringCache.LookupString(-1644713728), (IdentifiedObject)fvrk(cipher20, 20));
        Cipher cipher28 = new Cipher(OidRegistry4.OidEntry6, (IdentifiedObject)DefaultTypeReference.eygj);
        NameToCodec.Add(StringCache.LookupString(-1644713685), (IdentifiedObject)fvrk(cipher28, 28));
        Cipher cipher32 = new Cipher(OidRegistry4.OidEntry3, (IdentifiedObject)DefaultTypeReference.eygj);
        NameToCodec.Add(StringCache.LookupString(-1644713652), (IdentifiedObject)fvrk(cipher32, 32));
        Cipher cipher48 = new Cipher(OidRegistry4.OidEntry4, (IdentifiedObject)DefaultTypeReference.eygj);
        NameToCodec.Add(StringCache.LookupString(-1644713615), (IdentifiedObject)fvrk(cipher48, 48));
        Cipher cipher64 = new Cipher(OidRegistry4.OidEntry5, (IdentifiedObject)DefaultTypeReference.eygj);
        NameToCodec.Add(StringCache.LookupString(-1644713318), (IdentifiedObject)fvrk(cipher64, 64));
    }

    /// <summary>
    /// Validates the arguments and then delegates to the fvrk overload that takes a FlaggedValue;
    /// elements is not checked, so a null is passed on to that call.
    /// </summary>
    public NameRegistry3(IBinding2 binding, TokenMap tokens, FlaggedValue value, ElementCollection elements)
    {
        // Checks run in parameter order, so when several arguments are null, the first one,
        // binding, is the one reported.
        if (binding == null)
        {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644951266));
        }
        if (tokens == null)
        {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644951277));
        }
        if (value == null)
        {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644951292));
        }
        // A non-null value is still rejected when afgj returns true, with ArgumentException rather
        // than ArgumentNullException, and fvrk is never reached.
        if (value.afgj())
        {
            throw new System.ArgumentException(StringCache.LookupString(-1644951239), StringCache.LookupString(-1644951261));
        }
        this.fvrk(binding, tokens, value, elements);
    }

    /// <summary>
    /// Makes the same null checks as the FlaggedValue overload but has no afgj test; a null source
    /// throws, while a null elements goes on to the SourceAdapter fvrk overload.
    /// </summary>
    public NameRegistry3(IBinding2 binding, TokenMap tokens, SourceAdapter source, ElementCollection elements)
    {
        if (binding == null)
        {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644951212));
        }
        if (tokens == null)
        {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644951223));
        }
        if (source == null)
        {
            throw new System.ArgumentNullException(StringCache.LookupString(-1644951230));
        }
        this.fvrk(binding, tokens, source, elements);
    }
}
