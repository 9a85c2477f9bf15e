/*
 * Constructs a curve from base parameters 571, 2, 5 and 10 with its own point multiplier, X zero,
 * Y one, Offset four and Precision six. A nested entry pairs a curve with a ulong table and a
 * size.
 */
using Org.BouncyCastle.Math;

sealed class Sect571Curve : CurveBase {
  protected readonly PointMultiplier multiplier;
  public Sect571Curve () : base (571, 2, 5, 10) {
    this.multiplier = new PointMultiplier (this, (NumericElement)null, (NumericElement)null);
    this.X = this.FromInteger (BigInteger.Zero);
    this.Y = this.FromInteger (BigInteger.One);
    // Sign 1 reads the decoded bytes as a non-negative big-endian magnitude.
    this.Scale = new BigInteger (1, SpanActionHost.Decode (StringCache.LookupString (-1644804399)));
    this.Offset = BigInteger.Four;
    this.Precision = 6;
  }
  static readonly NumericElement[] elements = new NumericElement[]{new BinaryFieldElement3 (BigInteger.One)};
  sealed class PrecomputeEntry : EntrySource {
    readonly Sect571Curve curve;
    readonly ulong[] table;
    readonly int size;
    internal PrecomputeEntry (Sect571Curve curve, ulong[] table, int size) {
      this.curve = curve;
      this.table = table;
      this.size = size;
    }
  }
}
