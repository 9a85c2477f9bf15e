/// <summary>
/// The program's embedded images. This part holds the icon lookup the upload form uses; the
/// icon resources are not in the tree, so every name gives a blank placeholder icon.
/// </summary>
internal static partial class ResourceImages
{
    internal static System.Drawing.Icon LoadIcon(NamePair2 name, int[] sizes) {
        using (System.Drawing.Bitmap blank = new System.Drawing.Bitmap(16, 16)) {
            return System.Drawing.Icon.FromHandle(blank.GetHicon());
        }
    }
}
