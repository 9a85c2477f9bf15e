internal class BaseHeader : BaseCommand, Message2, HandshakeReply, ConnectionState, ChangeInfo, IFrameSink {
    /// <summary>
    /// The base takes its frame sink, change info and log level from the reply. The constructor
    /// body then applies them through zli and zlj.
    /// </summary>
    public BaseHeader(HandshakeReply reply) : base(((IFrameSink)reply).__nbc7eb44ba82d6c9cde8dbb00(), ((ChangeInfo)reply).__n6495ab8fc52e779f50129a63(), reply.__na42c08b7b26b326dd73e60c7()) {
        zli(((IFrameSink)reply).__nbc7eb44ba82d6c9cde8dbb00());
        zli(((ChangeInfo)reply).__n6495ab8fc52e779f50129a63());
        zlj(((ConnectionState)reply).__n34ab19d3f6f86ad139758c74());
	}
}
