using System.Collections.Generic;

namespace ns50
{
	/// <summary>
	/// Data of a log event that has named fields of its own (a bus message: its bus, its id, its
	/// bytes). The log viewer shows each field in a column of that name.
	/// </summary>
	internal interface IExtraFields
	{
		/// <summary>The value of the named field, or null when the data has no such field.</summary>
		object GetField(string name);

		/// <summary>The fields' names with the width of the column each is shown in.</summary>
		IDictionary<string, int> GetColumns();
	}
}
