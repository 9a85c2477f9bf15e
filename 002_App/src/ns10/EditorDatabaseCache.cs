using System.IO;
using ns60;
using ns62;

namespace ns10
{
	/// <summary>
	/// An item database read from its file the first time it is asked for an item. A file that
	/// isn't there, or that can't be read, leaves the database empty.
	/// </summary>
	internal sealed class EditorDatabaseCache<T> : ItemCollection4<T> where T : ns65.Class2167, new()
	{
		private readonly string path;

		public EditorDatabaseCache(DatabaseSchema schema, ParseResult<T> itemSerializer, string path) : base(schema, itemSerializer)
		{
			this.path = path;
		}

		protected override ParseStatus GetInitialStatus()
		{
			if (!File.Exists(this.path))
			{
				return ParseStatus.const_3;
			}
			using (FileStream stream = new FileStream(this.path, FileMode.Open, FileAccess.Read))
			{
				return this.Read(stream).enum19_0 == ParseStatus.const_0 ? ParseStatus.const_0 : ParseStatus.const_3;
			}
		}
	}
}
