internal sealed class PresetBindings : IdentifiedObject
{
    public PresetBindings(ItemCollection4 items)
    {
        // A null collection is rejected at construction rather than on first use.
        this.items = items ?? throw new ArgumentNullException(StringCache.LookupString(-1644798577));
    }

    private readonly ItemCollection4 items;

    /// <summary>
    /// Each preset is an alias of a registry entry, copied once at type load, so it follows that
    /// entry's value at that moment.
    /// </summary>
    public static readonly EncodedText StepPresetA = PathRegistry.Step92;

    public static readonly EncodedText StepPresetB = PathRegistry.Step93;

    public static readonly EncodedText StepPresetC = PathRegistry.Step94;

    public static readonly EncodedText OidPresetA = OidRegistry4.OidEntry45;

    public static readonly EncodedText OidPresetB = OidRegistry4.OidEntry36;

    public static readonly EncodedText OidPresetC = OidRegistry4.OidEntry27;

    public static readonly EncodedText ObjectPresetA = ObjectIdentifiers2.FifthOidB;

    public static readonly EncodedText ObjectPresetB = ObjectIdentifiers2.FourthOidB;

    /// <summary>
    /// The well-known default identifier is exposed alongside the numbered presets.
    /// </summary>
    public static readonly EncodedText WellKnownPreset = WellKnownIdentifiers.DefaultIdentifier;

    public static readonly EncodedText ExtraPresetA = PathRegistry.Step31;

    public static readonly EncodedText ExtraPresetB = PathRegistry.Step32;
}
