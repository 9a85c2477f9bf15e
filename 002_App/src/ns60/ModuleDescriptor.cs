using ns15;

namespace ns60
{
	/// <summary>
	/// A controller found on the vehicle's bus: how it is reached (protocol and request), its
	/// hardware kind, its role, and its VIN, serial and OS as it reports them.
	/// </summary>
	internal sealed class ModuleDescriptor
	{
		/// <summary>How a controller is asked for: its request number.</summary>
		internal struct TriggerMethod
		{
			internal int ecuRequest;

			public TriggerMethod(int request)
			{
				this.ecuRequest = request;
			}
		}

		/// <summary>The protocol a controller answers on.</summary>
		internal sealed class Protocol
		{
			private readonly ns8.ModuleKind kind;

			public Protocol(ns8.ModuleKind kind)
			{
				this.kind = kind;
			}

			internal ns8.ModuleKind GetKind()
			{
				return this.kind;
			}
		}

		/// <summary>What a calibration of the catalogue asks of a write.</summary>
		[System.Flags]
		internal enum ModuleFlags
		{
			/// <summary>The tune's OS must be the calibration's.</summary>
			MatchOperatingSystem = 1
		}

		internal readonly Protocol protocol;

		private readonly ModuleFlags flags;

		private readonly string fileName;

		internal readonly TriggerMethod triggerMethod;

		private readonly ItemKind itemKind;

		private readonly ModuleKind role;

		internal readonly string string_0;

		internal readonly string string_1;

		internal readonly string string_2;

		public ModuleDescriptor(ns8.ModuleKind protocol, int request, ItemKind kind, ModuleKind role, string vin, string serial, string operatingSystem)
		{
			this.protocol = new Protocol(protocol);
			this.triggerMethod = new TriggerMethod(request);
			this.itemKind = kind;
			this.role = role;
			this.string_0 = vin;
			this.string_1 = serial;
			this.string_2 = operatingSystem;
		}

		internal ModuleFlags GetFlags()
		{
			return this.flags;
		}

		internal string GetFileName()
		{
			return this.fileName;
		}

		internal ItemKind GetKind()
		{
			return this.itemKind;
		}

		internal ModuleKind GetRole()
		{
			return this.role;
		}

		/// <summary>The VIN the controller reports.</summary>
		internal string method_0()
		{
			return this.string_0;
		}
	}
}
