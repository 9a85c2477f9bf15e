using ns15;
using ns7;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the open tune's.
	/// </summary>
	internal static partial class EditorUtilities
	{
		/// <summary>
		/// The first device of the tune in the given role, or null when it has none.
		/// </summary>
		internal static Device FindDevice(DeviceList devices, ModuleKind kind)
		{
			foreach (Device device in devices.ilist_0)
			{
				if (device.GetModuleKind() == kind)
				{
					return device;
				}
			}
			return null;
		}

		/// <summary>
		/// The model of the same hardware kind in another open tune (masters first, in pair
		/// order), or null when there is no other tune or it has none.
		/// </summary>
		internal static DataModel FindMatchingModel(DataModel model, ProjectModel other)
		{
			if (other == null)
			{
				return null;
			}
			foreach (ItemPair pair in other.ilist_0)
			{
				if (pair.master != null && pair.master.enum23_0 == model.enum23_0)
				{
					return pair.master;
				}
			}
			foreach (ItemPair pair in other.ilist_0)
			{
				if (pair.slave != null && pair.slave.enum23_0 == model.enum23_0)
				{
					return pair.slave;
				}
			}
			return null;
		}
	}
}
