/// <summary>
/// Service subclass that exposes its wrapped inner service to subclasses and to the same assembly.
/// </summary>
internal class Wrapper : ServiceBase
{
	protected internal WrappedService Inner;
}
