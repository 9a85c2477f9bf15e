/// <summary>
/// AdapterBase subclass that wraps one private WrappedPayload.
/// </summary>
internal sealed class SourceProvider : AdapterBase
{
    private WrappedPayload payload;
}
