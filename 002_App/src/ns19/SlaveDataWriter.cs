using System.Collections.Generic;
using ns15;
using ns60;
using ns7;

namespace ns19
{
	/// <summary>
	/// Adds slave data to a tune: each master controller without a slave gets one, a copy of
	/// its own memory, appended to the tune's controllers and listed under SettingKey.Slaves.
	/// The open tune's pairs stay as they are: the slaves pair up when the saved tune is opened
	/// again.
	/// </summary>
	internal sealed class SlaveDataWriter
	{
		/// <summary>
		/// False (nothing changed) when there is no tune or every master already has its slave.
		/// </summary>
		internal bool AddSlaveData(ProjectModel tune)
		{
			if (tune == null)
			{
				return false;
			}
			List<string> slaves = new List<string>();
			string listed;
			if (tune.class3179_0.settings.TryGetValue(SettingKey.Slaves, out listed) && listed.Length != 0)
			{
				slaves.AddRange(listed.Split(','));
			}
			int added = 0;
			// Paired as the saved tune opens again, so a slave already listed counts as its master's.
			foreach (ItemPair pair in new ProjectModel(tune.class3179_0).ilist_0)
			{
				if (pair.slave != null)
				{
					continue;
				}
				slaves.Add(tune.class3179_0.ilist_0.Count.ToString());
				tune.class3179_0.ilist_0.Add(new Device(pair.master.device));
				added++;
			}
			if (added == 0)
			{
				return false;
			}
			tune.class3179_0.settings[SettingKey.Slaves] = string.Join(",", slaves);
			return true;
		}
	}
}
