/*
 * Shared resolved strings, a thread-safe wrapper around a reseedable generator, and a session
 * entity with fixed timing settings.
 */
using System;
using System.Collections.Generic;
using System.Threading;

internal static class StringConstants2
{
    /// <summary>
    /// All 28 values are resolved once, when the type is first initialized.
    /// </summary>
    public static readonly string Text01 = StringResolver2.Resolve(-1666632527);
    public static readonly string Text02 = StringResolver2.Resolve(-1666632612);
    public static readonly string Text03 = StringResolver2.Resolve(-1666632700);
    public static readonly string Text04 = StringResolver2.Resolve(-1666632655);
    public static readonly string Text05 = StringResolver2.Resolve(-1666631712);
    public static readonly string Text06 = StringResolver2.Resolve(-1666631803);
    public static readonly string Text07 = StringResolver2.Resolve(-1666631766);
    public static readonly string Text08 = StringResolver2.Resolve(-1666631846);
    public static readonly string Text09 = StringResolver2.Resolve(-1666631812);
    public static readonly string Text10 = StringResolver2.Resolve(-1666631905);
    public static readonly string Text11 = StringResolver2.Resolve(-1666631995);
    public static readonly string Text12 = StringResolver2.Resolve(-1666631958);
    public static readonly string Text13 = StringResolver2.Resolve(-1666632047);
    public static readonly string Text14 = StringResolver2.Resolve(-1666632012);
    public static readonly string Text15 = StringResolver2.Resolve(-1666632101);
    public static readonly string Text16 = StringResolver2.Resolve(-1666632184);
    public static readonly string Text17 = StringResolver2.Resolve(-1666632141);
    public static readonly string Text18 = StringResolver2.Resolve(-1666631193);
    public static readonly string Text19 = StringResolver2.Resolve(-1666631273);
    public static readonly string Text20 = StringResolver2.Resolve(-1666631234);
    public static readonly string Text21 = StringResolver2.Resolve(-1666631315);
    public static readonly string Text22 = StringResolver2.Resolve(-1666631397);
    public static readonly string Text23 = StringResolver2.Resolve(-1666631487);
    public static readonly string Text24 = StringResolver2.Resolve(-1666631452);
    public static readonly string Text25 = StringResolver2.Resolve(-1666631530);
    public static readonly string Text26 = StringResolver2.Resolve(-1666631615);
    public static readonly string Text27 = StringResolver2.Resolve(-1666631566);
    public static readonly string Text28 = StringResolver2.Resolve(-1666631643);
    /// <summary>
    /// It is created without a value factory, so each thread's Value starts as null until that
    /// thread assigns a dictionary.
    /// </summary>
    private static readonly ThreadLocal<Dictionary<string, string>> cache = new ThreadLocal<Dictionary<string, string>>();
}

internal sealed class LockedRandom : KeyMaterial8
{
    private readonly bool isPredictionResistant;
    private readonly KeyMaterial8 entropySource;
    private readonly StreamCipherState generator;

    /// <summary>
    /// Passes null to the base and keeps the entropy source only in its own field.
    /// </summary>
    internal LockedRandom(KeyMaterial8 root, StreamCipherState drbg, bool predictionResistant)
        : base(null)
    {
        entropySource = root;
        generator = drbg;
        isPredictionResistant = predictionResistant;
    }

    /// <summary>
    /// Reads bytes.Length first, so a null array throws NullReferenceException before the call
    /// reaches the offset overload.
    /// </summary>
    public override void NextBytes(byte[] bytes) => NextBytes(bytes, 0, bytes.Length);

    public override void NextBytes(Span<byte> bytes)
    {
        // Locking on the instance serializes callers, because every call shares the one generator,
        // and a reseed must not interleave with another thread's output.
        lock (this)
        {
            // A negative result from Generate triggers one Reseed and one retry into the same
            // span, with the same prediction-resistance flag.
            if (generator.Generate(bytes, isPredictionResistant) < 0)
            {
                generator.Reseed();
                generator.Generate(bytes, isPredictionResistant);
            }
        }
    }
}

internal sealed class ConnectionState2 : EntityBase
{
    public ConnectionState2()
        : base(63)
    {
        // Same settings as DataFrame (active count 1000, interval 200), with base code 63.
        SetActiveCount(1000);
        SetInterval(200);
    }
}
