using System.Collections.Generic;
using ns15;

namespace ns60
{
	/// <summary>
	/// One controller of a tune: its hardware kind, its role in the vehicle, the identifiers
	/// read from it and its memory segments.
	/// </summary>
	internal sealed class Device
	{
		internal readonly IList<ModuleEntry> ilist_0 = new List<ModuleEntry>();

		private readonly ItemKind itemKind;

		private readonly ModuleKind moduleKind;

		private readonly string vin;

		private readonly string serial;

		private readonly string operatingSystem;

		public Device(ItemKind kind, ModuleKind module, string vin, string serial, string operatingSystem)
		{
			this.itemKind = kind;
			this.moduleKind = module;
			this.vin = vin;
			this.serial = serial;
			this.operatingSystem = operatingSystem;
		}

		/// <summary>
		/// A copy whose segments have their own bytes, so edits to one leave the other as it was.
		/// </summary>
		public Device(Device source) : this(source.itemKind, source.moduleKind, source.vin, source.serial, source.operatingSystem)
		{
			foreach (ModuleEntry entry in source.ilist_0)
			{
				this.ilist_0.Add(new ModuleEntry(entry.address, (byte[])entry.data.Clone()));
			}
		}

		internal ItemKind GetItemKind()
		{
			return this.itemKind;
		}

		internal ModuleKind GetModuleKind()
		{
			return this.moduleKind;
		}

		internal string GetVin()
		{
			return this.vin;
		}

		internal string GetSerial()
		{
			return this.serial;
		}

		internal string GetOperatingSystem()
		{
			return this.operatingSystem;
		}
	}
}
