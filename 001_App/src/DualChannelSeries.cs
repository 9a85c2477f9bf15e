/*
 * A named node result holding two parallel channels, each with its own status, axis marker, value
 * list and scale starting at 1, plus position and length fields starting at zero.
 */
using System.Collections.Generic;

internal sealed class DualChannelSeries
	: NodeResult
{
	private int position = 0;

	private int length;

	private ErrorCode primaryStatus = ErrorCode.None;

	private ActionItem primaryAxis = PointMarker.Default;

	private IList<double> primaryValues = new List<double>();

	private int primaryScale = 1;

	private ErrorCode secondaryStatus = ErrorCode.None;

	private ActionItem secondaryAxis = PointMarker.Default;

	private IList<double> secondaryValues = new List<double>();

	private int secondaryScale = 1;

	public DualChannelSeries()
		: base(MessageTables2.Lookup(1145029039))
	{
	}
}
