internal static class ErrorText
{
    private static readonly System.Collections.Generic.Dictionary<string, string> byName;

    private static readonly System.Collections.Generic.Dictionary<ObjectIdentifier, string> byObjectId;

    /// <summary>
    /// Builds both lookup tables once, before first use of the type; a failure here leaves the type
    /// unusable for the rest of the process.
    /// </summary>
    static ErrorText()
    {
        // Keys of this table match regardless of letter case, so names differing only in case
        // share one entry and the later assignment wins.
        byName = new System.Collections.Generic.Dictionary<string, string>((System.Collections.Generic.IEqualityComparer<string>)System.StringComparer.OrdinalIgnoreCase);

        // Uses the identifier type's own equality and hashing, so two identifier objects with
        // equal values reach the same entry.
        byObjectId = new System.Collections.Generic.Dictionary<ObjectIdentifier, string>();

        // The indexer overwrites rather than throws, so assigning a key that is already present
        // replaces its text instead of failing startup.
        byObjectId[CommandCodes.cdur] = StringResolver2.tec(-1666597388);

        byObjectId[CommandCodes.cduu] = StringResolver2.tec(-1666597501);

        byObjectId[CommandCodes.cdus] = StringResolver2.tec(-1666597480);

        byObjectId[CommandCodes.cdut] = StringResolver2.tec(-1666597464);

        // Several identifiers map to the same resolved text; each key still needs its own entry
        // for lookups by that identifier to succeed.
        byObjectId[ChannelMemberRefs.apad] = StringResolver2.tec(-1666597480);

        byObjectId[ffp.azfk] = StringResolver2.tec(-1666597480);

        byObjectId[ChannelMemberRefs.apae] = StringResolver2.tec(-1666597447);

        byObjectId[ChannelMemberRefs.apaf] = StringResolver2.tec(-1666597557);

        byObjectId[ChannelMemberRefs.apag] = StringResolver2.tec(-1666597539);

        byObjectId[ChannelMemberRefs.apah] = StringResolver2.tec(-1666597521);

        byObjectId[ChannelMemberRefs.apai] = StringResolver2.tec(-1666597631);

        byObjectId[ChannelMemberRefs.apaj] = StringResolver2.tec(-1666597609);

        byObjectId[KeyRegistry.BaseEntry13] = StringResolver2.tec(-1666597587);

        byObjectId[KeyRegistry.BaseEntry14] = StringResolver2.tec(-1666597695);

        byObjectId[KeyRegistry.BaseEntry15] = StringResolver2.tec(-1666597675);

        byObjectId[KeyRegistry.BaseEntry16] = StringResolver2.tec(-1666597655);

        byObjectId[ObjectIdTree.RegistrationOid] = StringResolver2.tec(-1666597635);

        byObjectId[ObjectIdTree.ExtensionOid] = StringResolver2.tec(-1666597734);

        byName[StringResolver2.tec(-1666498137)] = StringResolver2.tec(-1666597705);

        byName[StringResolver2.tec(-1666597820)] = StringResolver2.tec(-1666597805);

        byName[StringResolver2.tec(-1666597787)] = StringResolver2.tec(-1666597775);

        byName[StringResolver2.tec(-1666498072)] = StringResolver2.tec(-1666597888);

        // This identifier shares its text with the name entry above it, so both lookup paths
        // return the same message.
        byObjectId[ChannelMemberRefs.aozw] = StringResolver2.tec(-1666597888);

        byName[StringResolver2.tec(-1666597872)] = StringResolver2.tec(-1666597854);

        byName[StringResolver2.tec(-1666597833)] = StringResolver2.tec(-1666596917);

        byName[StringResolver2.tec(-1666596896)] = StringResolver2.tec(-1666596881);

        byName[StringResolver2.tec(-1666596991)] = StringResolver2.tec(-1666596956);

        // These three names all resolve to one shared text.
        byName[StringResolver2.tec(-1666597046)] = StringResolver2.tec(-1666596956);

        byName[StringResolver2.tec(-1666596999)] = StringResolver2.tec(-1666596956);

        byName[StringResolver2.tec(-1666597083)] = StringResolver2.tec(-1666597065);

        byName[StringResolver2.tec(-1666597172)] = StringResolver2.tec(-1666597131);

        byName[StringResolver2.tec(-1666537060)] = StringResolver2.tec(-1666597221);

        byName[StringResolver2.tec(-1666597203)] = StringResolver2.tec(-1666597311);

        byName[StringResolver2.tec(-1666498059)] = StringResolver2.tec(-1666597288);

        byName[StringResolver2.tec(-1666597274)] = StringResolver2.tec(-1666597258);

        byName[StringResolver2.tec(-1666498710)] = StringResolver2.tec(-1666597367);

        byName[StringResolver2.tec(-1666597354)] = StringResolver2.tec(-1666597339);

        byName[StringResolver2.tec(-1666592852)] = StringResolver2.tec(-1666597321);

        byName[StringResolver2.tec(-1666604604)] = StringResolver2.tec(-1666604589);

        byName[StringResolver2.tec(-1666592790)] = StringResolver2.tec(-1666604571);

        byName[StringResolver2.tec(-1666536783)] = StringResolver2.tec(-1666604552);

        byName[StringResolver2.tec(-1666539681)] = StringResolver2.tec(-1666604552);

        byName[StringResolver2.tec(-1666604666)] = StringResolver2.tec(-1666604652);

        byName[StringResolver2.tec(-1666604634)] = StringResolver2.tec(-1666604613);

        // The object-id entry reuses the text of the name entry just before it.
        byObjectId[SettingKeys.Setting09] = StringResolver2.tec(-1666604613);
    }
}
