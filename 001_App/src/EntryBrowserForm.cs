/*
 * Windows Forms dialog built around a name-to-identifier-list map supplied at construction. It
 * sets two context-menu icons scaled to the menu, then calls duhb last. A bare Escape closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class EntryBrowserForm : Form
{
	public EntryBrowserForm(IDictionary<string, IEnumerable<HexNamedIdentifier>> deviceServices)
	{
		// A null map is rejected before any controls are created.
		bool flag = deviceServices == null;
		if (flag)
		{
			throw new ArgumentNullException();
		}
		this.InitializeComponent();
		ItemTagTable.cokp(this);
		// SuspendLayout and ResumeLayout bracket both image assignments, so the menu lays out once
		// instead of after each change.
		this.entryMenu.SuspendLayout();
		// The icon size follows the menu's ImageScalingSize width, so the icons match the display
		// scaling.
		this.firstMenuItem.Image = IconFactory.avik(IconDescriptors.Descriptor26, this.entryMenu.ImageScalingSize.Width);
		this.secondMenuItem.Image = IconFactory.avik(IconDescriptors.Descriptor27, this.entryMenu.ImageScalingSize.Width);
		this.entryMenu.ResumeLayout();
		this.deviceServices = deviceServices;
		this.duhb();
	}

	protected override bool ProcessDialogKey(Keys keyData)
	{
		// Only Escape with no modifier keys closes the form and reports the key as handled.
		// Shift+Escape and every other key go to the default handling, which returns whether it
		// used the key.
		bool flag = Control.ModifierKeys == Keys.None && keyData == Keys.Escape;
		bool flag2;
		if (flag)
		{
			base.Close();
			flag2 = true;
		}
		else
		{
			flag2 = base.ProcessDialogKey(keyData);
		}
		return flag2;
	}

	protected override void Dispose(bool disposing)
	{
		// Components are disposed only on an explicit Dispose, not during finalization.
		bool flag = disposing && this.components != null;
		if (flag)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private readonly IDictionary<string, IEnumerable<HexNamedIdentifier>> deviceServices;

	private TreeView entryTree;

	private Button firstButton;

	private Button secondButton;

	private ContextMenuStrip entryMenu;

	private ToolStripMenuItem firstMenuItem;

	private ToolStripMenuItem secondMenuItem;

	private ToolStrip toolBar;

	private ToolStripButton firstToolButton;

	private ToolStripButton secondToolButton;

	private IContainer components = null;
}
