/// <summary>
/// Static class with no members yet; it cannot be instantiated.
/// </summary>
public static class RequestFactory
{
}
