/// <summary>
/// TableAccessor holding a table id, parameter number, request id and data number, all fixed by the
/// constructor.
/// </summary>
sealed class SampleWindow
	: TableAccessor
{
	public SampleWindow(uint tid, int paramNo, uint reqId, int dataNo) : base()
	{
		tableId = tid;
		this.paramNo = paramNo;
		requestId = reqId;
		this.dataNo = dataNo;
	}

	readonly uint tableId;

	readonly int paramNo;

	readonly uint requestId;

	readonly int dataNo;
}
