using System.Windows.Forms;

/// <summary>Spacing of toolbar items (missing from the tree, written from its callers).</summary>
internal static class MarginHelper
{
    /// <summary>The 001_App screens' name for zlc.</summary>
    internal static Padding ule(Padding margin, int left)
    {
        return zlc(margin, left);
    }

    /// <summary>The palette editor's name for zlc.</summary>
    internal static Padding Offset(Padding margin, int left)
    {
        return zlc(margin, left);
    }

    /// <summary>The table editor's name for zlc.</summary>
    internal static Padding Extend(Padding margin, int left)
    {
        return zlc(margin, left);
    }

    /// <summary>The system report's and the live table window's name for zlc.</summary>
    internal static Padding AddLeft(Padding margin, int left)
    {
        return zlc(margin, left);
    }

    /// <summary>The margin with the given room added on its left, which moves the item right.</summary>
    internal static Padding zlc(Padding margin, int left)
    {
        return new Padding(margin.Left + left, margin.Top, margin.Right, margin.Bottom);
    }
}
