/*
 * Defines the time units of the Interval struct as static UnitDefinition entries. Seconds are the
 * base unit. Minutes through fortnights are given as counts of seconds, and the millisecond and
 * microsecond units are built from a prefix code instead of a count. ToString gives the unit's
 * name.
 */
#pragma warning disable CA1069

internal readonly partial struct Interval : IUnitBase<Interval>, INamedResource
{
    public static readonly UnitDefinition<Interval> Instant = new(UnitCode.Second, Text2.Get(1548327323), Text2.Get(431350388));

    /// <summary>
    /// Each count is in seconds, built step by step: an hour is 60 × 60 = 3600, a day is 24 × 3600
    /// = 86400, and a fortnight is 14 × 86400 = 1209600.
    /// </summary>
    public static readonly UnitDefinition<Interval> Minute = new(UnitCode.Minute, Text2.Get(1400589286), Text2.Get(1622780194), 60, 3);

    public static readonly UnitDefinition<Interval> Hour = new(UnitCode.Hour, Text2.Get(676311055), Text2.Get(1361387194), 3600, 5);

    public static readonly UnitDefinition<Interval> Day = new(UnitCode.Day, Text2.Get(492054544), Text2.Get(1299169360), 86400, 6);

    public static readonly UnitDefinition<Interval> Fortnight = new(UnitCode.Fortnight, Text2.Get(229824675), Text2.Get(1084759355), 1209600, 6);

    /// <summary>
    /// These two entries take a prefix code (Milli, Micro) rather than a count of seconds.
    /// </summary>
    public static readonly UnitDefinition<Interval> MinusThree = new(UnitCode.Millisecond, Text2.Get(2101531886), Code.Milli);

    public static readonly UnitDefinition<Interval> MinusSix = new(UnitCode.Microsecond, Text2.Get(71778329), Code.Micro);

    public override string ToString()
    {
        string tmp = this.GetName();
        return tmp;
    }
}
