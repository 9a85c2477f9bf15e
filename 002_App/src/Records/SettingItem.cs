using ns15;
using ns60;

namespace Records
{
	/// <summary>
	/// One row of the comparison settings dialog: a memory segment of a controller of the tune
	/// whose bytes differ from the same segment of the comparison tune. Applying it copies the
	/// comparison's bytes into the tune.
	/// </summary>
	internal sealed class SettingItem
	{
		internal readonly DataModel class23_0;

		internal readonly ModuleEntry class1013_0;

		internal readonly ModuleEntry class1013_1;

		/// <summary>
		/// How many bytes of the two segments differ.
		/// </summary>
		internal readonly int int_0;

		public SettingItem(DataModel model, ModuleEntry target, ModuleEntry source, int count)
		{
			this.class23_0 = model;
			this.class1013_0 = target;
			this.class1013_1 = source;
			this.int_0 = count;
		}
	}
}
