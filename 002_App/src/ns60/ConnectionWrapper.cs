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
		internal readonly IConnectionSource connection;

		private bool connected;

		public ConnectionWrapper(IConnectionSource connection)
		{
			this.connection = connection;
		}

		public void Connect()
		{
			if (this.connection == null)
			{
				return;
			}
			// A few steps of finding and opening; an interface that doesn't come up stays closed.
			for (int step = 0; step < 5 && this.connection.imethod_5() <= ImportMode.const_2; step++)
			{
				this.connection.imethod_6();
			}
			this.connected = this.connection.imethod_4();
		}

		public bool IsConnected()
		{
			return this.connected && this.connection != null && this.connection.imethod_4();
		}

		public bool imethod_4()
		{
			return this.connection != null && this.connection.imethod_4();
		}

		public ImportMode imethod_5()
		{
			return this.connection == null ? ImportMode.const_0 : this.connection.imethod_5();
		}

		public void imethod_6()
		{
			if (this.connection != null)
			{
				this.connection.imethod_6();
			}
		}

		public string imethod_7()
		{
			return this.connection == null ? null : this.connection.imethod_7();
		}

		public string AllowsChecksum()
		{
			return this.connection == null ? "0" : this.connection.AllowsChecksum();
		}

		public bool FindControllers(ModuleSet found)
		{
			return this.connection != null && this.connection.FindControllers(found);
		}

		public IList<ModuleEntry> ReadMemory(ModuleDescriptor controller, Action<int> progress, Func<bool> abort)
		{
			return this.connection == null ? null : this.connection.ReadMemory(controller, progress, abort);
		}

		public bool WriteMemory(ModuleDescriptor controller, IList<ModuleEntry> segments, IProcessor<ProcessResult, ProgressInfo> progress, Func<bool> abort)
		{
			return this.connection != null && this.connection.WriteMemory(controller, segments, progress, abort);
		}
	}
}
