using System.Windows.Forms;

/// <summary>
/// The 002_App screens' name for the theme step of ItemTagTable (missing from the tree, written
/// from its callers).
/// </summary>
internal static class ToolStripTags
{
    internal static void Apply(Control root)
    {
        ItemTagTable.Apply(root);
    }
}
