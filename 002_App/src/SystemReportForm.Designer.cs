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
}
