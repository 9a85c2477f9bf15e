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
			internal readonly int int_0;

			internal readonly IList<string> ilist_0;
		}

		internal static readonly List<LookupEntry> list_0 = new List<LookupEntry>();

		/// <summary>
		/// True when the table knows the operating system.
		/// </summary>
		internal static bool smethod_1(string os)
		{
			return ns60.EditorUtilities.IsKnownOperatingSystem(os);
		}

		/// <summary>
		/// The text shown with the operating system: the last field of its first entry.
		/// </summary>
		internal static string smethod_4(string os)
		{
			long number = ns60.EditorUtilities.ParseOperatingSystemNumber(os);
			IList<string> fields = list_0.Find(entry => entry.int_0 == number).ilist_0;
			return fields[fields.Count - 1];
		}

		/// <summary>
		/// A command key written as a number (decimal, or hex after "0x"); 0 when it isn't one.
		/// </summary>
		internal static ushort smethod_2(string text)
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
