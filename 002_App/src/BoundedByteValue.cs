/*
 * Wraps one byte-sized value that must pass a range check, and carries it through .NET
 * serialization under a single looked-up key.
 */
using System;
using System.Runtime.Serialization;

[Serializable]
internal sealed class BoundedByteValue : SerializableValueBase
{
    protected readonly byte value;

    /// <summary>
    /// The base description is built from the raw short before the range check runs, because the
    /// base constructor call executes first, so Describe also sees rejected values.
    /// </summary>
    public BoundedByteValue(short value)
        : base(ByteValueFormatter.Describe(value))
    {
        if (!TypeRegistry2.IsInRange(value))
        {
            throw new ArgumentOutOfRangeException(StringCache.LookupString(-1644904317));
        }
        this.value = (byte)value;
    }

    protected BoundedByteValue(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        // Reads under the same looked-up key that GetObjectData writes, so the two keys must stay
        // in step or deserialization cannot find the value.
        this.value = info.GetByte(StringCache.LookupString(-1644902557));
    }

    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        info.AddValue(StringCache.LookupString(-1644902557), this.value);
    }
}
