namespace ns36
{
	/// <summary>
	/// The kind of a record kept in a file; const_3 is an archived log (TimestampedList).
	/// </summary>
	internal enum RecordKind
	{
		const_3 = 3
	}
}
