using System.Drawing;

/// <summary>
/// The table editor window's name for the image and icon lookup (missing from the tree, written
/// from its callers): blank placeholders, as GetImage and GetIcon give.
/// </summary>
internal static partial class ResourceImages
{
    internal static Bitmap Load(NamePair2 name, int size)
    {
        return GetImage(name, size);
    }

    internal static Icon Load(NamePair2 name, params int[] sizes)
    {
        return GetIcon(name, sizes);
    }
}
