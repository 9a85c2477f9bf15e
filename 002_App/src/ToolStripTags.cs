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

    /// <summary>The system report's step: the form scales by the display's DPI from 96.</summary>
    internal static void AutoScaleSettings(ContainerControl form)
    {
        form.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        form.AutoScaleMode = AutoScaleMode.Dpi;
    }
}
