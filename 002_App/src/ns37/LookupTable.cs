using System.Collections.Generic;
using System.Globalization;

namespace ns37
{
	/// <summary>
	/// The operating systems the commands know more of: per entry the operating system's number
	/// (int_0) and its fields (ilist_0), the first the key of the command (a number, "0x" for
	/// hex), the last the text shown with it. The program ships none.
	/// </summary>
	internal static class LookupTable
	{
		internal sealed class LookupEntry
		{
			internal readonly int operatingSystemNumber;

			internal readonly IList<string> fields;
		}

		internal static readonly List<LookupEntry> entries = new List<LookupEntry>();

		/// <summary>
		/// True when the table knows the operating system.
		/// </summary>
		internal static bool IsKnown(string os)
		{
			return ns60.EditorUtilities.IsKnownOperatingSystem(os);
		}

		/// <summary>
		/// The text shown with the operating system: the last field of its first entry.
		/// </summary>
		internal static string GetDisplayText(string os)
		{
			long number = ns60.EditorUtilities.ParseOperatingSystemNumber(os);
			IList<string> fields = entries.Find(entry => entry.operatingSystemNumber == number).fields;
			return fields[fields.Count - 1];
		}

		/// <summary>
		/// A command key written as a number (decimal, or hex after "0x"); 0 when it isn't one.
		/// </summary>
		internal static ushort ParseCommandKey(string text)
		{
			ushort key;
			if (text.StartsWith("0x"))
			{
				return ushort.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out key) ? key : (ushort)0;
			}
			return ushort.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out key) ? key : (ushort)0;
		}
	}
}
