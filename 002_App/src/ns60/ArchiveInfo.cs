namespace ns60
{
	/// <summary>
	/// What the program keeps of an interface it met: its serial, its records, the counters, and
	/// the folder the record is kept in.
	/// </summary>
	internal sealed class ArchiveInfo
	{
		internal readonly string string_0;

		internal readonly IAttachment[] class_0;

		internal readonly string folder;

		internal uint uint_0;

		internal uint uint_1;

		internal uint uint_2;

		public ArchiveInfo(string serial, IAttachment[] attachments, string folder)
		{
			this.string_0 = serial;
			this.class_0 = attachments;
			this.folder = folder;
		}
	}
}
