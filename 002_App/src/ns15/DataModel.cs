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

		internal readonly Device device;

		internal readonly Device originalDevice;

		/// <summary>
		/// The item database's entries for this controller: the definitions of its items.
		/// </summary>
		internal readonly IList<EditorRecord> records = new List<EditorRecord>();

		/// <summary>
		/// The name shown in its windows' titles.
		/// </summary>
		internal readonly string name;

		public DataModel(Device device, string name)
		{
			this.enum23_0 = device.GetItemKind();
			this.device = device;
			this.originalDevice = new Device(device);
			this.name = name;
		}

		/// <summary>
		/// The unsigned number of size bytes (most significant first) at the address of the
		/// device's memory.
		/// </summary>
		internal static uint ReadNumber(Device device, uint address, int size)
		{
			ModuleEntry entry = FindEntry(device, address, size);
			uint number = 0;
			for (int i = 0; i < size; i++)
			{
				number = (number << 8) | entry.data[address - entry.address + i];
			}
			return number;
		}

		internal static void WriteNumber(Device device, uint address, int size, uint number)
		{
			ModuleEntry entry = FindEntry(device, address, size);
			for (int i = size - 1; i >= 0; i--)
			{
				entry.data[address - entry.address + i] = (byte)number;
				number >>= 8;
			}
		}

		private static ModuleEntry FindEntry(Device device, uint address, int size)
		{
			foreach (ModuleEntry entry in device.ilist_0)
			{
				if (address >= entry.address && address + (uint)size <= entry.address + (uint)entry.data.Length)
				{
					return entry;
				}
			}
			throw new System.ArgumentOutOfRangeException();
		}

		/// <summary>
		/// Sets the choice to the setting of the name; a name it doesn't offer changes nothing.
		/// </summary>
		internal void SetChoice(ns62.CardInfo card, string name)
		{
			foreach (KeyValuePair<uint, string> choice in card.Choices)
			{
				if (choice.Value == name)
				{
					WriteNumber(this.device, card.Address, card.ByteCount, choice.Key);
					return;
				}
			}
		}

		/// <summary>
		/// The value as it stands (or as the tune was opened), in its unit.
		/// </summary>
		internal ns3.Amount GetValue(ns34.FlagEntryB entry, bool original)
		{
			uint stored = ReadNumber(original ? this.originalDevice : this.device, entry.Address, entry.ByteCount);
			return new ns3.Amount(stored * entry.Scale + entry.Offset, EditorUtilities.GetUnitBySymbol(entry.Unit));
		}

		/// <summary>
		/// Stores the value (converted into the entry's unit) as the nearest number its bytes
		/// hold; quiet is for windows that write several values at once.
		/// </summary>
		internal void SetValue(ns34.FlagEntryB entry, ns3.ISeriesItem value, bool quiet)
		{
			double number = value.GetUnit() == null ? value.GetValue() : value.GetValueIn(EditorUtilities.GetUnitBySymbol(entry.Unit));
			WriteNumber(this.device, entry.Address, entry.ByteCount, (uint)System.Math.Max(0.0, System.Math.Min(System.Math.Pow(2, 8 * entry.ByteCount) - 1, System.Math.Round((number - entry.Offset) / entry.Scale))));
		}

		/// <summary>
		/// True when the value differs from the tune as it was opened (so there is a change to
		/// undo).
		/// </summary>
		internal bool IsValueChanged(ns34.FlagEntryB entry)
		{
			return ReadNumber(this.device, entry.Address, entry.ByteCount) != ReadNumber(this.originalDevice, entry.Address, entry.ByteCount);
		}

		/// <summary>
		/// Writes the value into the table's cell at column x, row y, converted into the table's
		/// unit; quiet is for windows that write several cells at once.
		/// </summary>
		internal void SetCell(ns45.DataSource source, int x, int y, ns3.ISeriesItem value, bool quiet)
		{
			double number = value.GetUnit() == null ? value.GetValue() : value.GetValueIn(EditorUtilities.GetUnitBySymbol(source.unit));
			source.SetValue(this.device, y, x, number);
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
				for (int row = 0; row < source.rowCount; row++)
				{
					for (int column = 0; column < source.columnCount; column++)
					{
						if (source.GetValue(this.device, row, column) != source.GetValue(this.originalDevice, row, column))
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
