/// <summary>
/// ResolverBase4 subclass whose nested context groups an observable state, an ILogger and
/// ConnectionOptions16.
/// </summary>
internal sealed class DiagnosticSink :
    ResolverBase4
{
    private sealed class DiagnosticContext
    {
        public IObservableState request;

        public Microsoft.Extensions.Logging.ILogger logger;

        public ConnectionOptions16 config;
    }
}
