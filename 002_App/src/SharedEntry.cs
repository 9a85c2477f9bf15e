/// <summary>
/// Static holder of one shared, publicly assignable IBlockTransform2 reference.
/// </summary>
internal static class SharedEntry
{
    public static IBlockTransform2 Handle;
}
