using Org.BouncyCastle.Math;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

abstract partial class PrimalityCache : CurveBase {

    /// <summary>
    /// Shared across all instances and threads; it maps each value to whether it was accepted as
    /// trusted.
    /// </summary>
    static readonly ConcurrentDictionary<BigInteger, bool> checkedValues =
        new ConcurrentDictionary<BigInteger, bool>();

    internal PrimalityCache(BigInteger value, bool trusted)
        : base(CryptoConstants.agcc(value)) {

        // Trusted values are always recorded as true, overwriting an earlier false.
        if (trusted) {
            checkedValues.AddOrUpdate(value, true, (_, _) => true);
        } else if (!checkedValues.ContainsKey(value)) {
            wza(value);
            // TryAdd keeps an entry that another thread wrote first, including a true written by a
            // trusted construction.
            checkedValues.TryAdd(value, false);
        }
    }
}
