/// <summary>Units of frequency (missing from the tree, written from its callers). Base unit: hertz; one rpm is 1/60 Hz.</summary>
internal readonly struct FrequencyUnit
{
    public static readonly UnitDefinition<FrequencyUnit> Hertz = new UnitDefinition<FrequencyUnit>((UnitCode)(byte)52, "Hertz", "Hz");

    public static readonly UnitDefinition<FrequencyUnit> Rpm = new UnitDefinition<FrequencyUnit>((UnitCode)(byte)53, "Revolutions per minute", "rpm", 1.0 / 60.0, 0);
}
