using Org.BouncyCastle.Math;
using System.Collections.Generic;

internal abstract partial class PointBase
{
    protected readonly IKeyMaterial Curve;
    protected NumericElement X;
    protected NumericElement Y;
    protected BigInteger Scale;
    protected BigInteger Offset;
    protected int Precision;
    protected ContextInfo Info;
    protected IPointMultiplier Tag;
    private IDictionary<string, BaseContext> cache;

    protected PointBase(IKeyMaterial curve)
    {
        Curve =
            curve;
    }

    public override bool
        Equals
        (
            object obj
        )
        =>
            __n20f25857513f418c915074f2
            (
                obj as PointBase
            );

    /// <summary>
    /// The three component hashes are combined with XOR, after shifting two of them by 8 and 16
    /// through frpg. This stops equal components from cancelling each other out. Equals and
    /// GetHashCode must compare the same members.
    /// </summary>
    public override int GetHashCode()
        =>
            __n3fa574c1019f9b46c1a5c604()
            .GetHashCode()
            ^
            HashHelper2.frpg(__n637b1a6ee5f445a148201fb6().ToBigInteger().GetHashCode(), 8)
            ^
            HashHelper2.frpg(__n40f28e9ec4d2da5c13977ec7().ToBigInteger().GetHashCode(), 16);

    /// <summary>
    /// Subclasses decide which scalars are valid for their curve.
    /// </summary>
    public abstract bool
        IsValidScalar
        (
            BigInteger value
        );

    public abstract NumericElement
        FromInteger
        (
            BigInteger value
        );

    public abstract NumericElement
        FromEncoded
        (
            EntropyRandom random
        );

    public abstract NumericElement
        RandomElement
        (
            EntropyRandom random
        );

    protected abstract PointBase
        CreateInstance();

    protected internal abstract CurvePoint2
        Combine
        (
            NumericElement x,
            NumericElement y
        );

    protected internal abstract CurvePoint2
        CombineMany
        (
            NumericElement x,
            NumericElement y,
            NumericElement[] extra
        );

    /// <summary>
    /// The sign is passed apart from the magnitude, so value is expected to be non-negative.
    /// </summary>
    protected abstract CurvePoint2
        Multiply
        (
            int sign,
            BigInteger value
        );

    private sealed class EncodingWrapper
        : EntrySource
    {
        private readonly PointBase owner;
        private readonly byte[] data;
        private readonly int length;

        /// <summary>
        /// The data array is stored without copying, so changes made by the caller remain visible
        /// here.
        /// </summary>
        internal EncodingWrapper(PointBase owner, byte[] data, int length)
        {
            this.owner =
                owner;

            this.data =
                data;

            this.length =
                length;
        }
    }

    public sealed class PointState
    {
        protected PointBase Owner;
        protected int Length;
        protected ContextInfo Info;
        protected IPointMultiplier Tag;

        /// <summary>
        /// The owner, length, context and multiplier are stored together and are not validated.
        /// </summary>
        internal PointState
        (
            PointBase owner,
            int length,
            ContextInfo info,
            IPointMultiplier tag
        )
        {
            Owner =
                owner;

            Length =
                length;

            Info =
                info;

            Tag =
                tag;
        }
    }
}
