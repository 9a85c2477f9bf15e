using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The toolbar screen's layout (missing from the tree, written from the fields the screen
/// restyles): a strip with two large and three small text buttons, a separator and two icon
/// buttons.
/// </summary>
internal sealed partial class ToolbarForm
{
    private void InitializeComponent()
    {
        toolStrip = new ToolStrip();
        firstLargeButton = new ToolStripButton();
        secondLargeButton = new ToolStripButton();
        firstSmallButton = new ToolStripButton();
        secondSmallButton = new ToolStripButton();
        thirdSmallButton = new ToolStripButton();
        toolSeparator = new ToolStripSeparator();
        secondIconButton = new ToolStripButton();
        firstIconButton = new ToolStripButton();
        toolStrip.SuspendLayout();
        SuspendLayout();
        toolStrip.ImageScalingSize = new Size(32, 32);
        toolStrip.Items.AddRange(new ToolStripItem[] { firstLargeButton, secondLargeButton, firstSmallButton, secondSmallButton, thirdSmallButton, toolSeparator, secondIconButton, firstIconButton });
        toolStrip.Name = "toolStrip";
        firstLargeButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        firstLargeButton.Name = "firstLargeButton";
        secondLargeButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        secondLargeButton.Name = "secondLargeButton";
        firstSmallButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        firstSmallButton.Name = "firstSmallButton";
        secondSmallButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        secondSmallButton.Name = "secondSmallButton";
        thirdSmallButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
        thirdSmallButton.Name = "thirdSmallButton";
        toolSeparator.Name = "toolSeparator";
        secondIconButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        secondIconButton.Name = "secondIconButton";
        firstIconButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        firstIconButton.Name = "firstIconButton";
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(640, 80);
        Controls.Add(toolStrip);
        Name = "ToolbarForm";
        toolStrip.ResumeLayout(false);
        toolStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
