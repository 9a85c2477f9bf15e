using System;
using System.Collections.Generic;

namespace ns60
{
	/// <summary>
	/// The session's link to the vehicle interface: the connection the user connects and
	/// disconnects, passing everything else to the interface it wraps (none: no interface).
	/// </summary>
	internal sealed class ConnectionWrapper : IConnectionSource, IDeviceContext
	{
		internal readonly IConnectionSource interface28_0;

		private bool connected;

		public ConnectionWrapper(IConnectionSource connection)
		{
			this.interface28_0 = connection;
		}

		public void Connect()
		{
			if (this.interface28_0 == null)
			{
				return;
			}
			// A few steps of finding and opening; an interface that doesn't come up stays closed.
			for (int step = 0; step < 5 && this.interface28_0.imethod_5() <= ImportMode.const_2; step++)
			{
				this.interface28_0.imethod_6();
			}
			this.connected = this.interface28_0.imethod_4();
		}

		public bool IsConnected()
		{
			return this.connected && this.interface28_0 != null && this.interface28_0.imethod_4();
		}

		public bool imethod_4()
		{
			return this.interface28_0 != null && this.interface28_0.imethod_4();
		}

		public ImportMode imethod_5()
		{
			return this.interface28_0 == null ? ImportMode.const_0 : this.interface28_0.imethod_5();
		}

		public void imethod_6()
		{
			if (this.interface28_0 != null)
			{
				this.interface28_0.imethod_6();
			}
		}

		public string imethod_7()
		{
			return this.interface28_0 == null ? null : this.interface28_0.imethod_7();
		}

		public string AllowsChecksum()
		{
			return this.interface28_0 == null ? "0" : this.interface28_0.AllowsChecksum();
		}

		public bool FindControllers(ModuleSet found)
		{
			return this.interface28_0 != null && this.interface28_0.FindControllers(found);
		}

		public IList<ModuleEntry> ReadMemory(ModuleDescriptor controller, Action<int> progress, Func<bool> abort)
		{
			return this.interface28_0 == null ? null : this.interface28_0.ReadMemory(controller, progress, abort);
		}

		public bool WriteMemory(ModuleDescriptor controller, IList<ModuleEntry> segments, IProcessor<ProcessResult, ProgressInfo> progress, Func<bool> abort)
		{
			return this.interface28_0 != null && this.interface28_0.WriteMemory(controller, segments, progress, abort);
		}
	}
}
