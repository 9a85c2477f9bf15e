/// <summary>
/// Configures a resolver with fixed stream options and four codes, and leaves it disabled.
/// </summary>
internal sealed class DefaultProfile6 : BaseResolver
{
    public DefaultProfile6()
        : base(new StreamOptions(131072u, 6), 16427, 16392, 16384, 16386)
    {
        IsEnabled = false;
    }
}
