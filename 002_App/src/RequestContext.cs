/// <summary>
/// knl subclass, left open to inheritance, holding one private CurveKey.
/// </summary>
internal class RequestContext :
    knl
{
    private CurveKey key;
}
