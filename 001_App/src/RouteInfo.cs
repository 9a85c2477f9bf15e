/*
 * Pairs a source with a required Descriptor. The source is a SourceAdapter holding either a
 * TaggedPayload or a SecondSourceType; the payload and source constructors wrap their argument in
 * a new adapter, while the first takes a ready adapter.
 */
using System;

#nullable disable

internal sealed class RouteInfo : ValueEquality {
  private readonly RouteInfo.SourceAdapter source;
  private readonly Descriptor descriptor;

  public RouteInfo(RouteInfo.SourceAdapter source, Descriptor descriptor)
  {
    this.source = source != null ? source : throw new ArgumentNullException(StringResolver2.tec(-1666955792));
    this.descriptor = descriptor != null ? descriptor : throw new ArgumentNullException(StringResolver2.tec(-1666955781));
  }

  public RouteInfo(TaggedPayload payload, Descriptor descriptor)
  {
    this.source = new RouteInfo.SourceAdapter(payload);
    // A null payload is rejected by the adapter constructor above, so the descriptor is checked
    // only after the source is valid.
    this.descriptor = descriptor ?? throw new ArgumentNullException(StringResolver2.tec(-1666955898));
  }

  public RouteInfo(SecondSourceType source, Descriptor descriptor)
  {
    this.source = new RouteInfo.SourceAdapter(source);
    this.descriptor = descriptor ?? throw new ArgumentNullException(StringResolver2.tec(-1666955887));
  }

  /// <summary>
  /// Each constructor sets the unused field to null, so exactly one of payload and source is
  /// non-null.
  /// </summary>
  public sealed class SourceAdapter : ValueEquality, IDescribable {
    private readonly TaggedPayload payload;
    private readonly SecondSourceType source;

    public SourceAdapter(TaggedPayload payload)
    {
      this.payload = payload != null ? payload : throw new ArgumentNullException(StringResolver2.tec(-1666956743));
      this.source = (SecondSourceType) null;
    }

    public SourceAdapter(SecondSourceType source)
    {
      this.payload = (TaggedPayload) null;
      this.source = source != null ? source : throw new ArgumentNullException(StringResolver2.tec(-1666955836));
    }
  }
}
