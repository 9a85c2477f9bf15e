/// <summary>
/// Adds nothing to ConfigBase.
/// </summary>
internal sealed class LoggingScopeProvider : ConfigBase
{
}
