using System.Collections.Concurrent;

internal abstract partial class PrimeCache
    : PointBase
{
    private static readonly ConcurrentDictionary<Org.BouncyCastle.Math.BigInteger, bool> checkedValues =
        new ConcurrentDictionary<Org.BouncyCastle.Math.BigInteger, bool>();

    internal PrimeCache(Org.BouncyCastle.Math.BigInteger value, bool isKnown)
        : base(ConstantValues.wks(value))
    {
        // If a value is known, it is stored as true only when new. A value already present is set
        // to false. Unknown values are checked once by aaqx and then recorded as false, so later
        // instances skip the check.
        if (isKnown)
        {
            checkedValues.AddOrUpdate(
                value,
                true,
                static (key, existing) => false);
        }
        else if (!checkedValues.ContainsKey(value))
        {
            aaqx(value);
            checkedValues.TryAdd(value, false);
        }
    }
}
