/// <summary>
/// Holds a title plus raw bytes, or a RecordBase2 whose gczr gives the title.
/// </summary>
sealed class KeyPayload {
	public string Title;
	byte[] data;

	RecordBase2 record;

	public KeyPayload(string id, byte[] bytes) {
		Title = id;
		data = bytes;
	}

	public KeyPayload(RecordBase2 cid) {
		Title = cid.gczr();
		record = cid;
	}
}
