/// <summary>
/// Builds fixed configuration and holder objects when they are constructed. ModuleRegistrar
/// registers two objects with its base under one profile id. HandlerRegistry's static constructor
/// fills a case-insensitive table that maps resolved names to values, and a second array of
/// resolved names. MetadataBlock checks array lengths before storing its arguments. StreamContext
/// sizes a working buffer from its sink. ScheduledItem builds optional delay and period values on
/// top of a base header by chaining its constructors. The types here do not reference one another.
/// </summary>
internal sealed class ModuleRegistrar : RegistryBase
{
    /// <summary>
    /// The base constructor runs with this profile id before the body runs, so both Register calls
    /// act on a base that is already initialised.
    /// </summary>
    public ModuleRegistrar() : base((ProfileId)33010)
    {
        // Each registration gets its own new ProviderOptions2 instance; the two registered objects
        // do not share one. The casts choose which Register overload is called, so removing a cast
        // could select a different overload or fail to compile.
        Register((EvaluatorBase)new FeatureBinding(new ProviderOptions2()));
        Register((TableAccessor)new WrappedSource3(new ProviderOptions2()));
    }
}
/// <summary>
/// Both tables are private, read-only and static. The runtime fills them once, in the static
/// constructor, before the type is first used.
/// </summary>
internal static class HandlerRegistry
{
    /// <summary>
    /// Keys are resolved names and values are ActionItem instances. Many names map to the same
    /// value, so several spellings act as aliases for one entry.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, ActionItem> unitHandlers;

    /// <summary>
    /// Holds exactly twelve resolved names in a fixed array. It is assigned once and never resized.
    /// </summary>
    private static readonly string[] reservedNames;

    static HandlerRegistry()
    {
        // With OrdinalIgnoreCase, two names that differ only in letter case are the same key.
        // Adding such a duplicate, or a null key, makes Add throw. Because this runs in a static
        // constructor, that failure surfaces as a TypeInitializationException on every later use
        // of HandlerRegistry.
        System.Collections.Generic.Dictionary<string, ActionItem> handlers = new System.Collections.Generic.Dictionary<string, ActionItem>(System.StringComparer.OrdinalIgnoreCase);
        // Every key is the string NameResolver.Resolve returns for an integer; only the returned
        // strings matter for lookup. Runs of consecutive lines that share a value form one alias
        // group. Insertion order does not change lookup results.
        handlers.Add(NameResolver.Resolve(1220939519), MeasureUnit2.Tier1);
        handlers.Add(NameResolver.Resolve(1852737549), MeasureUnit2.Tier1);
        handlers.Add(NameResolver.Resolve(456597599), MeasureUnit2.Tier1);
        handlers.Add(NameResolver.Resolve(728954523), MeasureUnit2.Tier1);
        handlers.Add(NameResolver.Resolve(820377528), MeasureUnit2.Tier1);
        handlers.Add(NameResolver.Resolve(1282440870), MeasureUnit2.Gravity);
        handlers.Add(NameResolver.Resolve(308945104), TypeDescriptor.AlternateDescriptor);
        handlers.Add(NameResolver.Resolve(1956626106), TypeDescriptor.PrimaryDescriptor);
        handlers.Add(NameResolver.Resolve(777869842), TypeDescriptor.PrimaryDescriptor);
        handlers.Add(NameResolver.Resolve(1237340415), TypeDescriptor.PrimaryDescriptor);
        handlers.Add(NameResolver.Resolve(1540420105), ErrorHandlerC.Default);
        handlers.Add(NameResolver.Resolve(456208715), ErrorHandlerC.Default);
        handlers.Add(NameResolver.Resolve(1576777850), ErrorHandlerC.Default);
        handlers.Add(NameResolver.Resolve(174543210), ErrorHandlerC.Default);
        handlers.Add(NameResolver.Resolve(1800951007), CurveParameters5.FirstCurve);
        handlers.Add(NameResolver.Resolve(399702487), CurveParameters5.FirstCurve);
        handlers.Add(NameResolver.Resolve(1326607941), Identifier.Alpha);
        handlers.Add(NameResolver.Resolve(587702921), Identifier.Alpha);
        handlers.Add(NameResolver.Resolve(859741153), AngleUnit.DegreeScale);
        handlers.Add(NameResolver.Resolve(536587189), AngleUnit.DegreeScale);
        handlers.Add(NameResolver.Resolve(1139487019), AngleUnit.DegreeScale);
        handlers.Add(NameResolver.Resolve(2134407294), AngleUnit.DegreeScale);
        handlers.Add(NameResolver.Resolve(1160620323), AngleUnit.DegreeScale);
        handlers.Add(NameResolver.Resolve(1463677321), AngleUnit.RadianScale);
        handlers.Add(NameResolver.Resolve(1165954335), AngleUnit.RadianScale);
        handlers.Add(NameResolver.Resolve(185299710), AngleUnit.RadianScale);
        handlers.Add(NameResolver.Resolve(922788467), AngleUnit.RadianScale);
        handlers.Add(NameResolver.Resolve(1823947430), AngleUnit.TenthDegreeScale);
        handlers.Add(NameResolver.Resolve(981094148), ErrorHandlerF.Secondary);
        handlers.Add(NameResolver.Resolve(1692153352), ErrorHandlerF.Primary);
        handlers.Add(NameResolver.Resolve(714491117), MeasureUnit.Quaternary);
        handlers.Add(NameResolver.Resolve(56352265), MeasureUnit.Primary);
        handlers.Add(NameResolver.Resolve(651037908), MeasureUnit.Tertiary);
        handlers.Add(NameResolver.Resolve(907518760), ParameterSet4.Default);
        handlers.Add(NameResolver.Resolve(272306111), Measure.Primary);
        handlers.Add(NameResolver.Resolve(918825819), Measure.Primary);
        handlers.Add(NameResolver.Resolve(681026603), Measure.Secondary);
        handlers.Add(NameResolver.Resolve(823349088), Measure.Secondary);
        handlers.Add(NameResolver.Resolve(377970893), PressureUnit.Pascal);
        handlers.Add(NameResolver.Resolve(589175005), PressureUnit.Kilopascal);
        handlers.Add(NameResolver.Resolve(1505662554), PressureUnit.Kilopascal);
        handlers.Add(NameResolver.Resolve(126241106), PressureUnit.Kilopascal);
        handlers.Add(NameResolver.Resolve(2070993039), PressureUnit.Psi);
        handlers.Add(NameResolver.Resolve(102578988), PressureUnit.Psi);
        handlers.Add(NameResolver.Resolve(1940957227), PressureUnit.Bar);
        handlers.Add(NameResolver.Resolve(1640985474), PressureUnit.Bar);
        handlers.Add(NameResolver.Resolve(2024679353), SpeedUnit.MetersPerSecond);
        handlers.Add(NameResolver.Resolve(890589967), SpeedUnit.MetersPerSecond);
        handlers.Add(NameResolver.Resolve(712089305), SpeedUnit.MetersPerSecond);
        handlers.Add(NameResolver.Resolve(1563507535), SpeedUnit.KilometersPerHour);
        handlers.Add(NameResolver.Resolve(1631047950), SpeedUnit.KilometersPerHour);
        handlers.Add(NameResolver.Resolve(1775427556), SpeedUnit.KilometersPerHour);
        handlers.Add(NameResolver.Resolve(1114303813), SpeedUnit.KilometersPerHour);
        handlers.Add(NameResolver.Resolve(1187238347), SpeedUnit.KilometersPerHour);
        handlers.Add(NameResolver.Resolve(103562683), SpeedUnit.KilometersPerHour);
        handlers.Add(NameResolver.Resolve(1666711598), SpeedUnit.MilesPerHour);
        handlers.Add(NameResolver.Resolve(627912342), SpeedUnit.MilesPerHour);
        handlers.Add(NameResolver.Resolve(173323034), SpeedUnit.Knots);
        handlers.Add(NameResolver.Resolve(2029309064), ValueToken2.Origin);
        handlers.Add(NameResolver.Resolve(1434311939), ValueToken2.Origin);
        handlers.Add(NameResolver.Resolve(1139994921), ValueToken2.Origin);
        handlers.Add(NameResolver.Resolve(2012843601), ValueToken2.Origin);
        handlers.Add(NameResolver.Resolve(2123530364), ValueToken2.Origin);
        handlers.Add(NameResolver.Resolve(443635431), ValueToken2.Origin);
        handlers.Add(NameResolver.Resolve(1257756767), ValueToken2.Origin);
        handlers.Add(NameResolver.Resolve(1815569664), CurveSpec.CurveOne);
        handlers.Add(NameResolver.Resolve(1169738373), ToleranceLevel.Minimal);
        handlers.Add(NameResolver.Resolve(1116515822), ToleranceLevel.Low);
        handlers.Add(NameResolver.Resolve(587262881), ToleranceLevel.Low);
        handlers.Add(NameResolver.Resolve(2080907596), ToleranceLevel.Low);
        handlers.Add(NameResolver.Resolve(899922445), ToleranceLevel.Medium);
        handlers.Add(NameResolver.Resolve(533440277), ToleranceLevel.Medium);
        handlers.Add(NameResolver.Resolve(213635864), ErrorHandlerO.First);
        handlers.Add(NameResolver.Resolve(2008697005), ErrorHandlerO.Fifth);
        handlers.Add(NameResolver.Resolve(1794280548), ErrorHandlerO.Third);
        handlers.Add(NameResolver.Resolve(828244955), ErrorHandlerO.Sixth);
        handlers.Add(NameResolver.Resolve(1503158885), ValueToken.Default);
        handlers.Add(NameResolver.Resolve(53968276), SpectralProfile.Medium);
        handlers.Add(NameResolver.Resolve(600069916), SpectralProfile.Medium);
        handlers.Add(NameResolver.Resolve(732870460), CommandCode.ClientFrame);
        handlers.Add(NameResolver.Resolve(325093264), CommandCode.ClientFrame);
        handlers.Add(NameResolver.Resolve(1851421363), CommandCode.ClientFrame);
        handlers.Add(NameResolver.Resolve(1924044603), CommandCode.ClientFrame);
        handlers.Add(NameResolver.Resolve(1067410540), CommandCode.ClientFrame);
        handlers.Add(NameResolver.Resolve(1969795260), CommandCode.ClientFrame);
        handlers.Add(NameResolver.Resolve(1681994210), CommandCode.ClientFrame);
        handlers.Add(NameResolver.Resolve(1552023606), CommandCode.ClientFrame);
        handlers.Add(NameResolver.Resolve(1026067702), CommandCode.ServerFrame);
        handlers.Add(NameResolver.Resolve(1969779921), SpectralProfile.Low);
        handlers.Add(NameResolver.Resolve(160254202), SpectralProfile.Low);
        handlers.Add(NameResolver.Resolve(1569029366), LengthUnit.Base);
        handlers.Add(NameResolver.Resolve(1906124730), Identifier2.Default);
        handlers.Add(NameResolver.Resolve(1073210485), Identifier2.Default);
        handlers.Add(NameResolver.Resolve(2125663229), Identifier2.Default);
        handlers.Add(NameResolver.Resolve(1975081318), LengthUnit.ScalarMinusThree);
        handlers.Add(NameResolver.Resolve(1173088117), LengthUnit.Base);
        handlers.Add(NameResolver.Resolve(240020574), LengthUnit.Base);
        handlers.Add(NameResolver.Resolve(321860850), LengthUnit.ScalarMinusThree);
        handlers.Add(NameResolver.Resolve(72745127), LengthUnit.ScalarMinusTwo);
        handlers.Add(NameResolver.Resolve(1006326910), LengthUnit.ScalarThree);
        handlers.Add(NameResolver.Resolve(2019586161), LengthUnit.ScalarThree);
        handlers.Add(NameResolver.Resolve(2079759559), LengthUnit.Mile);
        handlers.Add(NameResolver.Resolve(2137920063), LengthUnit.Mile);
        handlers.Add(NameResolver.Resolve(1045286927), UnitDefinition2.Milligram);
        handlers.Add(NameResolver.Resolve(619275397), UnitDefinition2.KilogramUnit);
        handlers.Add(NameResolver.Resolve(2123929595), UnitDefinition2.KilogramUnit);
        handlers.Add(NameResolver.Resolve(153174402), MeasurementUnit.BasicUnit);
        handlers.Add(NameResolver.Resolve(387693728), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(1751614278), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(200486702), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(1922739518), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(1619658529), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(1652511878), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(249493451), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(1596727265), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(1679955197), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(1639676415), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(93318185), MeasurementUnit.ScaledUnit);
        handlers.Add(NameResolver.Resolve(1085769616), MeasurementUnit.OffsetUnit);
        handlers.Add(NameResolver.Resolve(785915980), MeasurementUnit.OffsetUnit);
        handlers.Add(NameResolver.Resolve(1545320219), MeasurementUnit.OffsetUnit);
        handlers.Add(NameResolver.Resolve(214032041), MeasurementUnit.OffsetUnit);
        handlers.Add(NameResolver.Resolve(2134419562), MeasurementUnit.OffsetUnit);
        handlers.Add(NameResolver.Resolve(218478565), MeasurementUnit.OffsetUnit);
        handlers.Add(NameResolver.Resolve(1645684417), MeasurementUnit.OffsetUnit);
        handlers.Add(NameResolver.Resolve(1276884586), MeasurementUnit.OffsetUnit);
        handlers.Add(NameResolver.Resolve(1178752955), Interval3.LongMarker);
        handlers.Add(NameResolver.Resolve(1621104012), Interval3.ShortMarker);
        handlers.Add(NameResolver.Resolve(801993999), Interval3.ShortMarker);
        handlers.Add(NameResolver.Resolve(2071658980), Interval3.Instant);
        handlers.Add(NameResolver.Resolve(1920608857), Interval3.Instant);
        handlers.Add(NameResolver.Resolve(630653439), Interval3.Instant);
        handlers.Add(NameResolver.Resolve(208733924), Interval3.Instant);
        handlers.Add(NameResolver.Resolve(160573115), Interval3.Instant);
        handlers.Add(NameResolver.Resolve(1740282089), Interval3.Instant);
        handlers.Add(NameResolver.Resolve(142797491), Interval3.Minute);
        handlers.Add(NameResolver.Resolve(777333300), Interval3.Minute);
        handlers.Add(NameResolver.Resolve(1821622348), Interval3.Minute);
        handlers.Add(NameResolver.Resolve(573795931), Interval3.Hour);
        handlers.Add(NameResolver.Resolve(1587108668), Interval3.Hour);
        handlers.Add(NameResolver.Resolve(689921271), Interval3.Hour);
        handlers.Add(NameResolver.Resolve(1154819440), Interval3.Hour);
        handlers.Add(NameResolver.Resolve(1029809606), UnitDefinition.Identity);
        handlers.Add(NameResolver.Resolve(821450682), UnitDefinition.Identity);
        handlers.Add(NameResolver.Resolve(817987542), UnitDefinition.Identity);
        // The local table is published only after every Add has succeeded, so the field never
        // holds a partly filled dictionary.
        unitHandlers = handlers;
        // Unlike the table, these names carry no associated value. Duplicates would not throw
        // here, because an array does no key checking.
        string[] names = {
            NameResolver.Resolve(1089893862),
            NameResolver.Resolve(1699078521),
            NameResolver.Resolve(401752908),
            NameResolver.Resolve(1556802580),
            NameResolver.Resolve(1256225310),
            NameResolver.Resolve(2088585221),
            NameResolver.Resolve(245017228),
            NameResolver.Resolve(1779620143),
            NameResolver.Resolve(42269536),
            NameResolver.Resolve(638609215),
            NameResolver.Resolve(167054286),
            NameResolver.Resolve(1725229393)};
        reservedNames = names;
    }
}
/// <summary>
/// Has a single private constructor, so instances can only be created from inside this type. All
/// validation happens once, in that constructor.
/// </summary>
internal sealed class MetadataBlock
{
    /// <summary>
    /// Assigned from the result of TypeRegistry2.CopyArray, not from the argument directly as the
    /// other fields are.
    /// </summary>
    private readonly byte[] data;

    /// <summary>
    /// Holds the same array reference that was passed in. When it is non-null, it has at least one
    /// element and a length that IsValidLength accepts.
    /// </summary>
    private readonly short[] indices;

    /// <summary>
    /// This field, the next pair list and the token maps are stored exactly as given, with no null
    /// or content checks.
    /// </summary>
    private readonly System.Collections.Generic.IList<OpcodePair> primaryPairs;

    private readonly System.Collections.Generic.IList<OpcodePair> secondaryPairs;

    private readonly System.Collections.Generic.IList<TokenMap> tokenMaps;

    private MetadataBlock(byte[] data, short[] indices, System.Collections.Generic.IList<OpcodePair> primaryPairs, System.Collections.Generic.IList<OpcodePair> secondaryPairs, System.Collections.Generic.IList<TokenMap> tokenMaps)
    {
        // A null data array is allowed and skips the check. A non-null array whose length
        // IsValidLength rejects raises ArgumentException, with the message and parameter name both
        // taken from StringCache.
        if (data != null && !TypeRegistry2.IsValidLength(data.Length))
        {
            throw new System.ArgumentException(StringCache.LookupString(-1644910458), StringCache.LookupString(-1644910465));
        }
        if (indices != null)
        {
            // An empty array is rejected even if IsValidLength would accept zero, because the
            // Length < 1 test comes first and short-circuits. Null indices skip the whole block.
            if (indices.Length < 1 || !TypeRegistry2.IsValidLength(indices.Length))
            {
                throw new System.ArgumentException(StringCache.LookupString(-1644910480), StringCache.LookupString(-1644910199));
            }
        }
        // Every check finishes before any field is written, so a throwing check never leaves a
        // half-initialised instance. Data passes through CopyArray even when it is null.
        this.data = TypeRegistry2.CopyArray(data);
        this.indices = indices;
        this.primaryPairs = primaryPairs;
        this.secondaryPairs = secondaryPairs;
        this.tokenMaps = tokenMaps;
    }
}
/// <summary>
/// Keeps a source, a blob, a sink and an optional channel, together with a buffer sized by the
/// sink. The mutable fields below stay at their defaults after construction.
/// </summary>
internal sealed class StreamContext
{
    private readonly IStreamSource3 source;

    private readonly BlobBase blob;

    private readonly IByteSink3 sink;

    private readonly ChannelBase channel;

    /// <summary>
    /// Its length is whatever sink.Prepare returns at construction. A return of zero gives an empty
    /// buffer, and a negative return makes the allocation throw OverflowException.
    /// </summary>
    private readonly byte[] buffer;

    /// <summary>
    /// Starts false. Neither constructor sets it or the sink, key and pending-byte fields below,
    /// which all begin as null.
    /// </summary>
    private bool isOpen;

    private ByteSink inputSink;

    private ByteSink outputSink;

    private KeyMaterial14 keyMaterial;

    private byte[] pendingInput;

    private byte[] pendingOutput;

    /// <summary>
    /// Leaves channel null. The sink must not be null, because Prepare is called on it and a null
    /// sink throws NullReferenceException after the first three fields are already assigned.
    /// </summary>
    public StreamContext(IStreamSource3 source, BlobBase blob, IByteSink3 sink)
    {
        this.source = source;
        this.blob = blob;
        this.sink = sink;
        channel = null;
        buffer = new byte[sink.Prepare()];
    }

    /// <summary>
    /// Does the same as the three-argument form but also stores the channel. The two constructors
    /// do not chain, so any new readonly field has to be assigned in both.
    /// </summary>
    public StreamContext(IStreamSource3 source, BlobBase blob, IByteSink3 sink, ChannelBase channel)
    {
        this.source = source;
        this.blob = blob;
        this.sink = sink;
        this.channel = channel;
        buffer = new byte[sink.Prepare()];
    }
}
/// <summary>
/// The three constructors chain from the longest form to the shortest. Each longer form runs the
/// shorter ones first and then sets one more value. Setters are private, so the values are fixed
/// once construction ends.
/// </summary>
internal sealed class ScheduledItem : PacketHeader7, IHandle
{
    /// <summary>
    /// False unless the delay constructor received a nonzero delay.
    /// </summary>
    public bool HasDelay { get; private set; }

    public StatusDescriptor Status { get; private set; }

    public uint Period { get; private set; }

    /// <summary>
    /// The id goes to the base header. The status is stored without any null check.
    /// </summary>
    public ScheduledItem(ushort id, StatusDescriptor status) : base(id)
    {
        Status = status;
        // Every constructor path passes through this line, so each item starts enabled whichever
        // overload is used.
        IsEnabled = true;
    }

    public ScheduledItem(ushort id, uint delay, StatusDescriptor status) : this(id, status)
    {
        // HasDelay is derived from delay rather than passed in: a delay of 0 gives false and 500
        // gives true. Delay is stored even when it is zero.
        HasDelay = delay != 0u;
        Delay = delay;
    }

    /// <summary>
    /// The shorter forms leave Period at 0. For example, (7, 250, status, 1000) gives HasDelay
    /// true, Delay 250, Period 1000 and IsEnabled true.
    /// </summary>
    public ScheduledItem(ushort id, uint delay, StatusDescriptor status, uint period) : this(id, delay, status)
    {
        Period = period;
    }
}
