using System.Windows.Forms;

internal sealed partial class SystemReportForm
{
  private ToolStrip toolStrip;
  private ToolStripButton toolStripButtonCpy;
  private System.Windows.Forms.RichTextBox richTextBox;
  private ToolStripSeparator toolStripSeparator;
  private ToolStripButton toolStripButtonLogo;
  private ToolStripButton toolStripButtonCls;
  private ToolStripStatusLabel toolStripStatusLabel;
  private ToolStripProgressBar toolStripProgressBar;
  private StatusStrip statusStrip;

  private System.ComponentModel.IContainer? components = null;

  /// <summary>
  /// The layout (the designer part is missing from the tree, written from the code that uses the
  /// controls): a toolbar with copy, logo and close buttons, the report text filling the window,
  /// and a status bar with the status text and the progress bar. The close button starts
  /// disabled; the report is built when the window is shown.
  /// </summary>
  private void InitializeComponent()
  {
    components = new System.ComponentModel.Container();
    toolStrip = new ToolStrip();
    toolStripButtonCpy = new ToolStripButton();
    toolStripSeparator = new ToolStripSeparator();
    toolStripButtonLogo = new ToolStripButton();
    toolStripButtonCls = new ToolStripButton();
    richTextBox = new System.Windows.Forms.RichTextBox();
    statusStrip = new StatusStrip();
    toolStripStatusLabel = new ToolStripStatusLabel();
    toolStripProgressBar = new ToolStripProgressBar();
    toolStrip.SuspendLayout();
    statusStrip.SuspendLayout();
    SuspendLayout();

    toolStrip.Items.AddRange(new ToolStripItem[] { toolStripButtonCpy, toolStripSeparator, toolStripButtonLogo, toolStripButtonCls });
    toolStrip.Name = "toolStrip";
    toolStrip.GripStyle = ToolStripGripStyle.Hidden;

    toolStripButtonCpy.Name = "toolStripButtonCpy";
    toolStripButtonCpy.Text = "Copy";
    toolStripButtonCpy.DisplayStyle = ToolStripItemDisplayStyle.Image;

    toolStripSeparator.Name = "toolStripSeparator";

    toolStripButtonLogo.Name = "toolStripButtonLogo";
    toolStripButtonLogo.Text = "Logo";
    toolStripButtonLogo.DisplayStyle = ToolStripItemDisplayStyle.Image;

    toolStripButtonCls.Name = "toolStripButtonCls";
    toolStripButtonCls.Text = "Close";
    toolStripButtonCls.DisplayStyle = ToolStripItemDisplayStyle.Image;
    toolStripButtonCls.Enabled = false;

    richTextBox.Name = "richTextBox";
    richTextBox.Dock = DockStyle.Fill;
    richTextBox.ReadOnly = true;
    richTextBox.WordWrap = false;
    richTextBox.Font = new System.Drawing.Font("Courier New", 9F);

    statusStrip.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel, toolStripProgressBar });
    statusStrip.Name = "statusStrip";

    toolStripStatusLabel.Name = "toolStripStatusLabel";
    toolStripStatusLabel.Spring = true;
    toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

    toolStripProgressBar.Name = "toolStripProgressBar";
    toolStripProgressBar.Maximum = 100;

    ClientSize = new System.Drawing.Size(640, 480);
    Controls.Add(richTextBox);
    Controls.Add(statusStrip);
    Controls.Add(toolStrip);
    Name = "SystemReportForm";
    Text = "System report";
    Shown += ResultForm_Shown;

    toolStrip.ResumeLayout(false);
    toolStrip.PerformLayout();
    statusStrip.ResumeLayout(false);
    statusStrip.PerformLayout();
    ResumeLayout(false);
    PerformLayout();
  }
}
