using System;
using System.Collections.Generic;

namespace ns60
{
	/// <summary>
	/// The link to a vehicle through an interface device.
	/// </summary>
	internal interface IConnectionSource
	{
		/// <summary>True while the interface is open.</summary>
		bool imethod_4();

		/// <summary>The interface's state.</summary>
		ImportMode imethod_5();

		/// <summary>One step of finding and opening the interface.</summary>
		void imethod_6();

		/// <summary>The interface's serial number.</summary>
		string imethod_7();

		/// <summary>Whether tunes read through this interface may be checksummed ("1" or "0").</summary>
		string AllowsChecksum();

		/// <summary>
		/// Asks the vehicle's bus which controllers answer and adds them to the set; false when
		/// the bus can't be asked.
		/// </summary>
		bool FindControllers(ModuleSet found);

		/// <summary>
		/// Reads the controller's memory, segment by segment, telling progress in percent; null
		/// when the read failed or was aborted.
		/// </summary>
		IList<ModuleEntry> ReadMemory(ModuleDescriptor controller, Action<int> progress, Func<bool> abort);

		/// <summary>
		/// Writes the segments into the controller's memory, telling progress; false when the
		/// write failed or was stopped.
		/// </summary>
		bool WriteMemory(ModuleDescriptor controller, IList<ModuleEntry> segments, IProcessor<ProcessResult, ProgressInfo> progress, Func<bool> abort);
	}
}
