using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Designer part of EntryBrowserForm (missing from the tree, written from the fields the form
/// declares): a toolbar over the service tree, whose context menu holds the two items the form
/// gives icons, and two buttons below.
/// </summary>
internal sealed partial class EntryBrowserForm
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.toolBar = new ToolStrip();
		this.firstToolButton = new ToolStripButton();
		this.secondToolButton = new ToolStripButton();
		this.entryTree = new TreeView();
		this.entryMenu = new ContextMenuStrip(this.components);
		this.firstMenuItem = new ToolStripMenuItem();
		this.secondMenuItem = new ToolStripMenuItem();
		this.firstButton = new Button();
		this.secondButton = new Button();
		this.toolBar.SuspendLayout();
		this.entryMenu.SuspendLayout();
		this.SuspendLayout();
		this.toolBar.Name = "toolBar";
		this.toolBar.GripStyle = ToolStripGripStyle.Hidden;
		this.toolBar.Items.AddRange(new ToolStripItem[] { this.firstToolButton, this.secondToolButton });
		this.firstToolButton.Name = "firstToolButton";
		this.secondToolButton.Name = "secondToolButton";
		this.entryMenu.Name = "entryMenu";
		this.entryMenu.Items.AddRange(new ToolStripItem[] { this.firstMenuItem, this.secondMenuItem });
		this.firstMenuItem.Name = "firstMenuItem";
		this.secondMenuItem.Name = "secondMenuItem";
		this.entryTree.Name = "entryTree";
		this.entryTree.Location = new Point(12, 32);
		this.entryTree.Size = new Size(360, 300);
		this.entryTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.entryTree.HideSelection = false;
		this.entryTree.ContextMenuStrip = this.entryMenu;
		this.firstButton.Name = "firstButton";
		this.firstButton.Location = new Point(216, 340);
		this.firstButton.Size = new Size(75, 26);
		this.firstButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.secondButton.Name = "secondButton";
		this.secondButton.Location = new Point(297, 340);
		this.secondButton.Size = new Size(75, 26);
		this.secondButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.ClientSize = new Size(384, 378);
		this.Controls.AddRange(new Control[] { this.entryTree, this.firstButton, this.secondButton, this.toolBar });
		this.Name = "EntryBrowserForm";
		this.StartPosition = FormStartPosition.CenterParent;
		this.ShowInTaskbar = false;
		this.toolBar.ResumeLayout(false);
		this.toolBar.PerformLayout();
		this.entryMenu.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
