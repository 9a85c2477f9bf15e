using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Image lookup of ResourceImages (the member is missing from the tree, written from its callers).
/// The program's images are not in this build, so each name and size gets a blank placeholder,
/// made once and then reused.
/// </summary>
internal static partial class ResourceImages
{
    private static readonly Dictionary<(string, int), Bitmap> placeholders = new Dictionary<(string, int), Bitmap>();

    internal static Bitmap GetImage(NamePair2 name, int size)
    {
        lock (placeholders)
        {
            if (!placeholders.TryGetValue((name.Host, size), out Bitmap bitmap))
            {
                bitmap = new Bitmap(size, size);
                placeholders[(name.Host, size)] = bitmap;
            }
            return bitmap;
        }
    }
}
