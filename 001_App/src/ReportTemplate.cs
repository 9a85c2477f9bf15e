using System.Drawing;

/// <summary>
/// One table of a report (missing from the tree, written from its callers): its name, the code of
/// the vehicle it is for (see FormattableCode), the text that says where its values are read
/// from and its columns and rows.
/// </summary>
internal sealed class ReportTemplate
{
	private readonly string name;

	private readonly string code;

	private readonly string source;

	private readonly Size layout;

	public string GetName()
	{
		return name;
	}

	public string GetCode()
	{
		return code;
	}

	public string GetSource()
	{
		return source;
	}

	public Size GetLayout()
	{
		return layout;
	}
}
