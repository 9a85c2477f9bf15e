using System;
using System.Buffers.Binary;

internal sealed class TaggedRecord : FormattedValue2 {
	public readonly string Label;
	public readonly byte[] Payload;
	public TaggedRecord(Marker2 marker, byte kind, int code, string label, byte[] payload, string text)
		: base(marker, kind, code, text)
	{
		// Label must be 1 to 255 characters; 255 is the most a one-byte length can hold.
		bool invalid = string.IsNullOrEmpty(label) || label.Length > 255;
		if (invalid)
			throw new System.ArgumentNullException();
		Label = label;
		Payload = payload;
	}
	/// <summary>
	/// Layout read: four-byte big-endian value, length byte at offset 4, label bytes from 5, two
	/// payload bytes, a count byte, then that many entry bytes. For length 3: label 5 to 7, payload
	/// 8 and 9, count at 10.
	/// </summary>
	public TaggedRecord(RecordReader reader)
		: base(reader)
	{
		bool mismatch = reader.__nd881e02ef4f36c62ee432b68() != ((TimestampedRecord)this).__nd881e02ef4f36c62ee432b68();
		if (mismatch)
			throw new System.ArgumentException();
		bool supported = reader.ReadFormatCode() == 1;
		if (supported) {
			ditr(BinaryPrimitives.ReadInt32BigEndian(reader.__nd881e02ef4f36c62ee432b68()));
			// Each index is checked against the buffer length, so a short buffer yields a
			// shortened label instead of throwing.
			for (int index = 0; index < reader.__nd881e02ef4f36c62ee432b68()[4]; index++) {
				bool inRange = 5 + index < reader.__nd881e02ef4f36c62ee432b68().Length;
				if (inRange)
					Label += (char)reader.__nd881e02ef4f36c62ee432b68()[5 + index];
			}
			// Payload needs both bytes; with length 3 the buffer must exceed 9 bytes.
			bool hasPayload = 5 + reader.__nd881e02ef4f36c62ee432b68()[4] + 1 < reader.__nd881e02ef4f36c62ee432b68().Length;
			if (hasPayload)
				Payload = new byte[2] {
					reader.__nd881e02ef4f36c62ee432b68()[5 + reader.__nd881e02ef4f36c62ee432b68()[4]],
					reader.__nd881e02ef4f36c62ee432b68()[5 + reader.__nd881e02ef4f36c62ee432b68()[4] + 1]
				};
			bool hasEntries = 5 + reader.__nd881e02ef4f36c62ee432b68()[4] + 2 < reader.__nd881e02ef4f36c62ee432b68().Length;
			if (hasEntries) {
				for (int i = 0; i < reader.__nd881e02ef4f36c62ee432b68()[5 + reader.__nd881e02ef4f36c62ee432b68()[4] + 2]; i++) {
					bool entryInRange = 5 + reader.__nd881e02ef4f36c62ee432b68()[4] + 2 + 1 + i < reader.__nd881e02ef4f36c62ee432b68().Length;
					if (entryInRange)
						ditr(gbym() + (char)reader.__nd881e02ef4f36c62ee432b68()[5 + reader.__nd881e02ef4f36c62ee432b68()[4] + 2 + 1 + i]);
				}
			}
		} else {
			throw new System.NotSupportedException();
		}
	}
}
