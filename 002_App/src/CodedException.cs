/*
 * An exception carrying an integer code that is stored during serialization and restored by the
 * serialization constructor.
 */
using System;
using System.Runtime.Serialization;

[Serializable]
sealed class CodedException : eyo {
	protected readonly int ErrorCode;
	public CodedException(string message, int typeId) : base(message) {
		ErrorCode = typeId;
	}
	protected CodedException(SerializationInfo info, StreamingContext context) : base(info, context) {
		// Reads under the same key that GetObjectData writes; if the keys differed, the stored
		// value would not be found on deserialization.
		ErrorCode = info.GetInt32(StringCache.LookupString(-1644892846));
	}
	public override void GetObjectData(SerializationInfo info, StreamingContext context) {
		base.GetObjectData(info, context);
		info.AddValue(StringCache.LookupString(-1644892846), ErrorCode);
	}
}
