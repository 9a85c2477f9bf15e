using System.Collections.Generic;
using App.Archives;

namespace ns60
{
	/// <summary>
	/// The content of a tune file: the controllers with their memory, the read parameters and
	/// the text settings (note, checksum choice, ...).
	/// </summary>
	internal sealed class DeviceList
	{
		internal readonly IList<Device> ilist_0 = new List<Device>();

		internal readonly ReadInfo readInfo = new ReadInfo();

		internal readonly Dictionary<SettingKey, string> settings = new Dictionary<SettingKey, string>();

		/// <summary>
		/// The tune's history: events whose data are earlier versions of it.
		/// </summary>
		internal TimestampedList timestampedList_0 = new TimestampedList();

		/// <summary>
		/// The program name and version that made the tune.
		/// </summary>
		internal readonly string creator;

		public DeviceList(string creator)
		{
			this.creator = creator;
		}

		/// <summary>
		/// The VIN of the first controller, or empty when there is none.
		/// </summary>
		internal string GetVin()
		{
			return this.ilist_0.Count == 0 ? string.Empty : this.ilist_0[0].GetVin();
		}

		/// <summary>
		/// The code chosen for the tune (0 = none) and the module numbers that go with it.
		/// </summary>
		internal sealed class ReadInfo
		{
			internal ushort ushort_0;

			internal readonly IList<uint> ilist_0 = new List<uint>();

			/// <summary>The VIN the read was made for (not kept in the tune file).</summary>
			internal string vin;

			private ItemKind primaryKind;

			private int primaryRequest;

			/// <summary>The hardware kind of the read's main controller.</summary>
			internal void SetPrimaryKind(ItemKind kind)
			{
				this.primaryKind = kind;
			}

			/// <summary>The request number of the read's main controller.</summary>
			internal void SetPrimaryRequest(int request)
			{
				this.primaryRequest = request;
			}
		}
	}
}
