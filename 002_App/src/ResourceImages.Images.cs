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

    private static readonly Dictionary<string, Icon> iconPlaceholders = new Dictionary<string, Icon>();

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

    // A window icon from the named image; the sizes list the wanted sizes and may be empty.
    internal static Icon GetIcon(NamePair2 name, params int[] sizes)
    {
        lock (iconPlaceholders)
        {
            if (!iconPlaceholders.TryGetValue(name.Host, out Icon icon))
            {
                icon = Icon.FromHandle(GetImage(name, 32).GetHicon());
                iconPlaceholders[name.Host] = icon;
            }
            return icon;
        }
    }
}
