/// <summary>
/// Source and Target share one status type, so the two are easy to swap by mistake.
/// </summary>
internal sealed class ExportRequest
{
	public CodecOption Option;

	public string Name;

	public string Path;

	public StatusCode3 Source;

	public StatusCode3 Target;
}
