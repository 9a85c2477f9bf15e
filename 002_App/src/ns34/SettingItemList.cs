using System.Collections.Generic;
using ns15;
using ns60;
using ns7;
using Records;

namespace ns34
{
	/// <summary>
	/// The segments the comparison tune could give the tune: for each controller of the tune, the
	/// comparison's first controller of the same hardware kind is taken, and every segment found
	/// there at the same address and length with other bytes becomes one item.
	/// </summary>
	internal sealed class SettingItemList
	{
		internal readonly IList<SettingItem> items = new List<SettingItem>();

		public SettingItemList(ProjectModel project, DeviceList devices)
		{
			foreach (ItemPair pair in project.ilist_0)
			{
				this.AddDifferingSegments(pair.master, devices);
				this.AddDifferingSegments(pair.slave, devices);
			}
		}

		private void AddDifferingSegments(DataModel model, DeviceList devices)
		{
			if (model == null)
			{
				return;
			}
			Device other = null;
			foreach (Device device in devices.ilist_0)
			{
				if (device.GetItemKind() == model.enum23_0)
				{
					other = device;
					break;
				}
			}
			if (other == null)
			{
				return;
			}
			foreach (ModuleEntry entry in model.device.ilist_0)
			{
				foreach (ModuleEntry source in other.ilist_0)
				{
					if (source.address == entry.address && source.data.Length == entry.data.Length)
					{
						int count = 0;
						for (int i = 0; i < entry.data.Length; i++)
						{
							if (entry.data[i] != source.data[i])
							{
								count++;
							}
						}
						if (count > 0)
						{
							this.items.Add(new SettingItem(model, entry, source, count));
						}
						break;
					}
				}
			}
		}
	}
}
