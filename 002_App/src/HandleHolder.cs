/// <summary>
/// Static holder of one shared, publicly assignable IBlockTransform2 reference.
/// </summary>
internal static class HandleHolder
{
    public static IBlockTransform2 Handle;
}
