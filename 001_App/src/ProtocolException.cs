using System;
using System.Runtime.Serialization;

[Serializable]
internal sealed partial class ProtocolException : CodedException {
    public ProtocolException(short code, string message, global::System.Exception inner) : base(abxw(code, message), inner) {
        // dxzg rejects a code before it is stored. ErrorCode narrows the short to a byte, so only
        // the low eight bits are kept.
        if (!ArrayUtilities.dxzg(code)) {
            throw new global::System.ArgumentOutOfRangeException(global::StringResolver2.tec(-1666623924)); //-1666623924
        }
		ErrorCode = (byte)code;
	}
    protected ProtocolException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context) {
		// Must read the same key that GetObjectData writes, or deserialization fails.
		ErrorCode = info.GetByte(global::StringResolver2.tec(-1666623913)); //-1666623913
	}
    public override void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
        base.GetObjectData(info, context);
		info.AddValue(global::StringResolver2.tec(-1666623913), ErrorCode); //-1666623913
    }
    protected readonly byte ErrorCode;
}
