using System.Drawing;
using Microsoft.Extensions.Logging;

/// <summary>
/// The read and write of one report table on the vehicle (missing from the tree, written from its
/// callers): the service it goes through, where the table stands (its source text), its columns
/// and rows, and the step of one raw count of its values.
/// </summary>
internal sealed class TableOperation : OperationBase
{
	private AppService hostContext;

	private ILogger logger;

	private string source;

	private Size layout;

	private Quantity resolution = new Quantity(1d, PointMarker.Default);

	public void SetHostContext(AppService service)
	{
		hostContext = service;
	}

	public void SetLogger(ILogger logger)
	{
		this.logger = logger;
	}

	public void SetSource(string source)
	{
		this.source = source;
	}

	public void SetLayout(Size layout)
	{
		this.layout = layout;
	}

	public void SetResolution(Quantity resolution)
	{
		this.resolution = resolution;
	}

	public override Quantity GetResolution()
	{
		return resolution;
	}
}
