namespace ns60
{
	/// <summary>
	/// Keys of a tune's text settings (DeviceList.dictionary_0). The conversion engine also
	/// stores its number under key 3. Stored in the tune file as numbers.
	/// </summary>
	internal enum SettingKey
	{
		Note = 0,
		Checksum = 1,
		// The indexes (comma-separated) of the controllers that are slaves: each belongs to the
		// controller of the same kind before it (SlaveDataWriter).
		Slaves = 2
	}
}
