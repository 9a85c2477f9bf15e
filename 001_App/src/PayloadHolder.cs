/// <summary>
/// Service subclass that exposes its ServiceOptions to subclasses and to the same assembly.
/// </summary>
internal class PayloadHolder : ServiceBase
{
	protected internal ServiceOptions Options;
}
