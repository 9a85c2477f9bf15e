/// <summary>
/// A mutable record of a label, a priority and a route, with a default route.
/// </summary>
public sealed class ConfigRecord
{
    public string label;
    public int priority;
    public RouteEntry route = new RouteEntry((AxisInfo)PointMarker.Default);

    public ConfigRecord()
    {
    }
}
