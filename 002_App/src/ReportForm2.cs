/*
 * Form that shows the statistics of this side and the peer side on two tabs, each in a rich text
 * box. The constructor throws if either session is null and stores both before
 * InitializeComponent. It then applies the icon, theme and toolbar image scaling, and calls
 * ShowStatistics last.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

sealed partial class ReportForm2
	: Form
{
	readonly Session thisStatistics;
	readonly Session peerStatistics;
	IContainer components;
	ToolStrip tlsResultPage;
	ToolStripButton tlbSaveReport;
	TabControl tabResults;
	TabPage tabThisSide;
	RichTextBox rtbThisSide;
	TabPage tabPeerSide;
	RichTextBox rtbPeerSide;

	public ReportForm2(Session thisStatistics, Session peerStatistics)
	{
		if (thisStatistics == null || peerStatistics == null)
			throw new ArgumentNullException();

		this.thisStatistics = thisStatistics;
		this.peerStatistics = peerStatistics;

		InitializeComponent();
		Icon = ResourceImages.GetIcon(ObjectIdentifiers5.RecoverPage);
		ToolStripTags.ApplyTheme(this);

		ResourceImages.ScaleImages(tlsResultPage);
		ShowStatistics();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
