using ns60;

namespace ns62
{
	/// <summary>
	/// The key an item database's index is encrypted with. class907_8 is the one of the
	/// program's databases (Editor.HPTdb), the key ListSerializer writes them with.
	/// </summary>
	internal sealed class DatabaseSchema
	{
		internal static readonly DatabaseSchema class907_8 = new DatabaseSchema(EditorUtilities.smethod_2481());

		internal readonly byte[] byte_0;

		private DatabaseSchema(byte[] key)
		{
			this.byte_0 = key;
		}
	}
}
