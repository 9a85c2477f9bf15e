/// <summary>
/// ResolverBase4 subclass whose nested context groups an observable state, an ILogger and
/// ConnectionOptions16.
/// </summary>
internal sealed class SessionLogger :
    ResolverBase4
{
    private sealed class LoggingContext
    {
        public IObservableState state;

        public Microsoft.Extensions.Logging.ILogger logger;

        public ConnectionOptions16 options;
    }
}
