using System;

/// <summary>
/// Immutable set of protocol inputs. The algorithm is chosen once, from the channel.
/// </summary>
internal sealed class ProtocolContext2 : ValueEquality {
    public ProtocolContext2(ChannelHandle2 channel, WrappedBox first, BoxCollection4 firstItems, WrappedBox second, ByteBlob2 blob, BoxCollection4 secondItems) {
        this.channel = channel ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666957049)); //-1666957049
        this.first = first ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666957038)); //-1666957038
        // firstItems and secondItems may be null. Only the other four arguments are null-checked.
        this.firstItems = firstItems;
        this.second = second ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666957027)); //-1666957027
        this.blob = blob ?? throw new global::System.ArgumentNullException(global::StringResolver2.tec(-1666957016)); //-1666957016
        this.secondItems = secondItems;
        // Fixed at construction: xoj when coui() is true, otherwise xoh. Later changes to the
        // channel do not affect it.
        algorithm = channel.coui() ? AlgorithmId.xoj : AlgorithmId.xoh;
    }
    private readonly AlgorithmId algorithm;
    private readonly ChannelHandle2 channel;
    private readonly WrappedBox first;
    private readonly BoxCollection4 firstItems;
    private readonly WrappedBox second;
    private readonly ByteBlob2 blob;
    private readonly BoxCollection4 secondItems;
}
