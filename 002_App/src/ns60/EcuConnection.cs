using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ns60
{
	/// <summary>
	/// A vehicle interface of the earlier kind: it must be registered to the user and unlocked
	/// with its key before it reads, and keeps its licence records in blocks by category.
	/// </summary>
	internal abstract class EcuConnection : IConnectionSource
	{
		public abstract bool imethod_4();

		public abstract ImportMode imethod_5();

		public abstract void imethod_6();

		public abstract string imethod_7();

		public abstract string AllowsChecksum();

		public abstract bool FindControllers(ModuleSet found);

		public abstract IList<ModuleEntry> ReadMemory(ModuleDescriptor controller, Action<int> progress, Func<bool> abort);

		public abstract bool WriteMemory(ModuleDescriptor controller, IList<ModuleEntry> segments, IProcessor<ProcessResult, ProgressInfo> progress, Func<bool> abort);

		/// <summary>True when the interface's firmware must be updated before any work.</summary>
		internal abstract bool method_7();

		/// <summary>The records the interface holds; false when they can't be read.</summary>
		internal abstract bool method_14(out IAttachment[] attachments);

		/// <summary>The interface's block table for the categories, read with the key.</summary>
		internal abstract bool method_15(out BlockTable table, Collection<byte> categories, string key);

		/// <summary>Unlocks the interface with the key.</summary>
		internal abstract void method_16(string key);

		/// <summary>Updates the interface's firmware, telling progress.</summary>
		internal abstract void method_17(IProgress<Tuple<int, string>> progress);

		/// <summary>True when the firmware on the interface is older than this program needs.</summary>
		internal abstract bool method_18();

		/// <summary>
		/// The time left on a time-limited licence; false when the interface holds none.
		/// </summary>
		internal virtual bool vmethod_5(out TimeSpan left)
		{
			left = TimeSpan.Zero;
			return false;
		}
	}
}
