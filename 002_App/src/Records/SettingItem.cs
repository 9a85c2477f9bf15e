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
		internal readonly DataModel model;

		internal readonly ModuleEntry target;

		internal readonly ModuleEntry source;

		/// <summary>
		/// How many bytes of the two segments differ.
		/// </summary>
		internal readonly int differenceCount;

		public SettingItem(DataModel model, ModuleEntry target, ModuleEntry source, int count)
		{
			this.model = model;
			this.target = target;
			this.source = source;
			this.differenceCount = count;
		}
	}
}
