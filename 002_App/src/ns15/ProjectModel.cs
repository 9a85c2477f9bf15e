using System.Collections.Generic;
using ns36;
using ns60;
using ns7;

namespace ns15
{
	/// <summary>
	/// An open tune: the file's content and the controllers the editor shows, one pair each.
	/// </summary>
	internal sealed class ProjectModel
	{
		internal readonly DeviceList class3179_0;

		internal readonly IList<ItemPair> ilist_0 = new List<ItemPair>();

		/// <summary>
		/// Each device becomes the master of its own pair. The models edit the devices of the
		/// list itself, so saving class3179_0 saves the edits.
		/// </summary>
		public ProjectModel(DeviceList devices)
		{
			this.class3179_0 = devices;
			string slaves;
			devices.settings.TryGetValue(SettingKey.Slaves, out slaves);
			List<string> slaveIndexes = new List<string>((slaves ?? "").Split(','));
			for (int i = 0; i < devices.ilist_0.Count; i++)
			{
				if (slaveIndexes.Contains(i.ToString()))
				{
					for (int j = this.ilist_0.Count - 1; j >= 0; j--)
					{
						if (this.ilist_0[j].slave == null && this.ilist_0[j].master.enum23_0 == devices.ilist_0[i].GetItemKind())
						{
							this.ilist_0[j] = new ItemPair(this.ilist_0[j].master, new DataModel(devices.ilist_0[i], j + " Slave"));
							break;
						}
					}
					continue;
				}
				this.ilist_0.Add(new ItemPair(new DataModel(devices.ilist_0[i], i + " Master"), null));
			}
		}

		/// <summary>
		/// As above, each model taking the item database's entries for its controller's
		/// software number (its definitions).
		/// </summary>
		public ProjectModel(DeviceList devices, ILookupProvider<EditorRecord> database) : this(devices)
		{
			foreach (ItemPair pair in this.ilist_0)
			{
				foreach (EditorRecord record in database.FindByName(pair.master.device.GetOperatingSystem()))
				{
					pair.master.records.Add(record);
				}
			}
		}
	}
}
