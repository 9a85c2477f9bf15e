/*
 * Holds two WrappedBox values, both required; first is checked before second, so if both are null
 * the throw comes from first.
 */
using System;

#nullable disable

internal sealed class PairHolder : ValueEquality {
  private readonly WrappedBox first;
  private readonly WrappedBox second;

  public PairHolder(WrappedBox first, WrappedBox second)
  {
    this.first = first != null ? first : throw new ArgumentNullException(StringResolver2.tec(-1666971261));
    this.second = second != null ? second : throw new ArgumentNullException(StringResolver2.tec(-1666971250));
  }
}
