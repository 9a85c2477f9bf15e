using System.IO;
using ns60;
using ns62;

/// <summary>
/// A store of items found by name, read from its file the first time it is asked for an item
/// (missing from the tree, written from its callers; EditorDatabaseCache is the item database's
/// one). The compression method names the store's kind; all the program's stores are written by
/// ListSerializer with the one key of DatabaseSchema. A file that isn't there, or that can't be
/// read, leaves the store empty.
/// </summary>
internal sealed class NamedStore<T> : ItemCollection4<T> where T : ns65.Class2167, new()
{
	public readonly CompressionMethodInfo Method;

	private readonly string path;

	public NamedStore(CompressionMethodInfo method, ParseResult<T> itemSerializer, string path) : base(DatabaseSchema.class907_8, itemSerializer)
	{
		Method = method;
		this.path = path;
	}

	protected override ParseStatus GetInitialStatus()
	{
		if (!File.Exists(path))
		{
			return ParseStatus.const_3;
		}
		using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
		{
			return Read(stream).enum19_0 == ParseStatus.const_0 ? ParseStatus.const_0 : ParseStatus.const_3;
		}
	}
}
