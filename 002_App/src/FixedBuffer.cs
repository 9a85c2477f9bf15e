/// <summary>
/// Static holder of a single publicly assignable byte array shared by all callers.
/// </summary>
internal static class FixedBuffer
{
    public static byte[] Data;
}
