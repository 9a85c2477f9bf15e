using System.Collections.Generic;

/// <summary>
/// One stored table of the live table window (missing from the tree, written from its callers): an
/// entry of its store, found by the name of the report template it belongs to (the names of
/// Class2167), with its rows, columns and values (row by row), their unit and decimal places, and
/// the step of one raw count in that unit.
/// </summary>
internal sealed class ResourceHandle : ns65.Class2167
{
	public int RowCount;

	public int ColumnCount;

	public readonly List<double> Entries = new List<double>();

	public UnitCode Unit;

	public byte DecimalPlaces;

	public double Resolution;

	/// <summary>The unit and decimal places the values are shown in.</summary>
	public ExtraData GetFormat()
	{
		return new ExtraData(Unit, DecimalPlaces);
	}
}
