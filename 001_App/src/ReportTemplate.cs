/// <summary>
/// One table of a report (missing from the tree, written from its callers): its name, the code of
/// the module it belongs to (0 when none is known) and the text that says where its values are
/// read from.
/// </summary>
internal sealed class ReportTemplate
{
	private readonly string name;

	private readonly int code;

	private readonly string source;

	public ReportTemplate(string name, int code, string source)
	{
		this.name = name;
		this.code = code;
		this.source = source;
	}

	public string GetName()
	{
		return name;
	}

	public int GetCode()
	{
		return code;
	}

	public string GetSource()
	{
		return source;
	}
}
