internal sealed class StreamSink : IWriter {
    /// <summary>
    /// Holds the given transform. Null is not checked.
    /// </summary>
    public StreamSink(BlockTransformBase2 transform) {
		this.transform = transform;
	}
	private readonly BlockTransformBase2 transform;
}
