using System;

/// <summary>
/// Pairs a tagged payload with its algorithm; both are required.
/// </summary>
internal sealed class StreamBinding : ValueEquality {

    readonly TaggedPayload payload;
    readonly AlgorithmId algorithm;

    public StreamBinding(TaggedPayload taggedPayload, AlgorithmId algorithmId) {
        // Either argument being null throws ArgumentNullException.
        payload = taggedPayload != null ? taggedPayload : throw new ArgumentNullException(StringResolver2.tec(-1666956324));
        algorithm = algorithmId != null ? algorithmId : throw new ArgumentNullException(StringResolver2.tec(-1666956313));
    }
}
