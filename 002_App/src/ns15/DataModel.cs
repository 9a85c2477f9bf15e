using System.Collections.Generic;
using ns36;
using ns60;

namespace ns15
{
	/// <summary>
	/// One controller of an open tune as the editor works on it: the device being edited and,
	/// for showing what changed, a copy of it as it was opened.
	/// </summary>
	internal sealed class DataModel
	{
		internal readonly ItemKind enum23_0;

		internal readonly Device class1015_0;

		internal readonly Device class1015_1;

		/// <summary>
		/// The item database's entries for this controller: the definitions of its items.
		/// </summary>
		internal readonly IList<EditorRecord> ilist_0 = new List<EditorRecord>();

		/// <summary>
		/// The name shown in its windows' titles.
		/// </summary>
		internal readonly string string_0;

		public DataModel(Device device, string name)
		{
			this.enum23_0 = device.method_0();
			this.class1015_0 = device;
			this.class1015_1 = new Device(device);
			this.string_0 = name;
		}

		/// <summary>
		/// Writes the value into the table's cell at column x, row y, converted into the table's
		/// unit; quiet is for windows that write several cells at once.
		/// </summary>
		internal void method_7(ns45.DataSource source, int x, int y, ns3.ISeriesItem value, bool quiet)
		{
			double number = value.imethod_1() == null ? value.imethod_0() : value.imethod_2(EditorUtilities.smethod_3302(source.string_0));
			source.method_1(this.class1015_0, y, x, number);
		}

		/// <summary>
		/// True when the table's values differ from the tune as it was opened (so there is a
		/// change to undo); present tells whether the controller's memory holds the table at all.
		/// </summary>
		internal bool CanSelect(ns45.DataSource source, out bool present)
		{
			present = true;
			try
			{
				for (int row = 0; row < source.int_1; row++)
				{
					for (int column = 0; column < source.int_2; column++)
					{
						if (source.method_0(this.class1015_0, row, column) != source.method_0(this.class1015_1, row, column))
						{
							return true;
						}
					}
				}
			}
			catch (System.ArgumentOutOfRangeException)
			{
				present = false;
			}
			return false;
		}
	}
}
