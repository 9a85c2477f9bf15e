using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

/// <summary>
/// Designer part of ChartViewerForm (missing from the tree, written from the fields the form
/// declares): a toolbar with its two buttons over the chart, and a picture box.
/// </summary>
internal sealed partial class ChartViewerForm
{
    private void zca()
    {
        this.toolStrip = new ToolStrip();
        this.primaryButton = new ToolStripButton();
        this.secondaryButton = new ToolStripButton();
        this.chart = new Chart();
        this.pictureBox = new PictureBox();
        ((System.ComponentModel.ISupportInitialize)this.chart).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.pictureBox).BeginInit();
        this.toolStrip.SuspendLayout();
        this.SuspendLayout();
        this.toolStrip.Name = "toolStrip";
        this.toolStrip.Items.AddRange(new ToolStripItem[] { this.primaryButton, this.secondaryButton });
        this.primaryButton.Name = "primaryButton";
        this.primaryButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.secondaryButton.Name = "secondaryButton";
        this.secondaryButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.chart.Name = "chart";
        this.chart.Dock = DockStyle.Fill;
        this.chart.ChartAreas.Add(new ChartArea());
        this.pictureBox.Name = "pictureBox";
        this.pictureBox.Dock = DockStyle.Bottom;
        this.pictureBox.Size = new Size(600, 24);
        this.ClientSize = new Size(600, 400);
        this.Controls.Add(this.chart);
        this.Controls.Add(this.pictureBox);
        this.Controls.Add(this.toolStrip);
        this.Name = "ChartViewerForm";
        ((System.ComponentModel.ISupportInitialize)this.chart).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.pictureBox).EndInit();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
