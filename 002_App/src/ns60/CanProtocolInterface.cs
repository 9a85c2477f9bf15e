using System;
using System.Collections.Generic;

namespace ns60
{
	/// <summary>
	/// A vehicle interface of the current kind: besides the link it keeps the user's licence
	/// records and credit counters, a hardware revision and a clock for time-limited licences.
	/// </summary>
	internal abstract class CanProtocolInterface : IConnectionSource
	{
		/// <summary>The interface's hardware revision (0: not known).</summary>
		internal ushort ushort_0;

		/// <summary>The interface's licence memory.</summary>
		internal readonly InterfaceMemory class1215_0 = new InterfaceMemory();

		public abstract bool imethod_4();

		public abstract ImportMode imethod_5();

		public abstract void imethod_6();

		public abstract string imethod_7();

		public abstract string AllowsChecksum();

		public abstract bool FindControllers(ModuleSet found);

		public abstract IList<ModuleEntry> ReadMemory(ModuleDescriptor controller, Action<int> progress, Func<bool> abort);

		public abstract bool WriteMemory(ModuleDescriptor controller, IList<ModuleEntry> segments, IProcessor<ProcessResult, ProgressInfo> progress, Func<bool> abort);

		/// <summary>The credit counters; false when they can't be read.</summary>
		internal abstract bool method_14(out MemoryLayout layout);

		/// <summary>The records the interface holds; false when they can't be read.</summary>
		internal abstract bool method_15(out IAttachment[] attachments);

		/// <summary>True when the interface's firmware must be updated before any work.</summary>
		internal abstract bool method_16();

		/// <summary>Updates the interface's firmware, telling progress.</summary>
		internal abstract void method_17(IProgress<Tuple<int, string>> progress);

		/// <summary>Writes firmware the licence service sent to the interface, telling progress.</summary>
		internal abstract void method_11(Class914 firmware, IProgress<Tuple<int, string>> progress);

		/// <summary>
		/// The time left on a time-limited licence; false when the interface holds none.
		/// </summary>
		internal virtual bool vmethod_3(out TimeSpan left)
		{
			left = TimeSpan.Zero;
			return false;
		}
	}
}
