/// <summary>
/// Exposes one shared instance of a marker that has no state of its own.
/// </summary>
internal sealed class DefaultMarker : MarkerBase
{
    public static readonly DefaultMarker Shared = new DefaultMarker();
}
