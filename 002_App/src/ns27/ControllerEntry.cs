using ns60;

namespace ns27
{
	/// <summary>
	/// A controller the user has registered: its hardware kind and its serial. Two entries
	/// with the same kind and serial are equal.
	/// </summary>
	internal sealed class ControllerEntry
	{
		internal readonly ItemKind enum23_0;

		internal readonly string string_0;

		public ControllerEntry(ItemKind kind, string serial)
		{
			this.enum23_0 = kind;
			this.string_0 = serial;
		}

		public override bool Equals(object obj)
		{
			ControllerEntry other = obj as ControllerEntry;
			return other != null && other.enum23_0 == this.enum23_0 && other.string_0 == this.string_0;
		}

		public override int GetHashCode()
		{
			return (int)this.enum23_0 ^ (this.string_0 ?? string.Empty).GetHashCode();
		}
	}
}
