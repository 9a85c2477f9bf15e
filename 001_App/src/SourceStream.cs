/*
 * Combines an algorithm id, connection info and a channel tracker; algorithm and connection are
 * required, while tracker may be null.
 */
using System;

#nullable disable

internal sealed class SourceStream : ValueEquality {
  private readonly AlgorithmId algorithm;
  private readonly ConnectionInfo connection;
  private readonly ChannelTracker tracker;

  public SourceStream(AlgorithmId algorithm, ConnectionInfo connection, ChannelTracker tracker)
  {
    // Algorithm is checked first, so if both it and connection are null, the throw comes from the
    // algorithm check.
    this.algorithm = algorithm != null ? algorithm : throw new ArgumentNullException(StringResolver2.tec(-1666956375));
    this.connection = connection != null ? connection : throw new ArgumentNullException(StringResolver2.tec(-1666956364));
    this.tracker = tracker;
  }
}
