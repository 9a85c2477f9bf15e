/// <summary>
/// Static holder of one publicly assignable byte array shared by all callers.
/// </summary>
internal static class SharedBytes
{
    public static byte[] Bytes;
}
