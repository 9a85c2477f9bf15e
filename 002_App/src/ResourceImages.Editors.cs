using System.Drawing;

/// <summary>
/// The image and icon lookup of the table and chart editors (the member is missing from the tree,
/// written from its callers). The images are not in the tree: each name gives a blank placeholder.
/// </summary>
internal static partial class ResourceImages
{
    internal static Bitmap aelt(NamePair2 name, int size)
    {
        return GetImage(name, size);
    }

    internal static Icon aelt(NamePair2 name, int[] sizes)
    {
        return GetIcon(name, sizes);
    }
}
