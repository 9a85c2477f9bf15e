/*
 * Panel factory whose nested OverlayContent creates a drag window. That window starts with an
 * empty rectangle, has background and border colors parsed from HTML color strings, and is kept
 * hidden.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.IO.Compression;
using System.Management;
using System.Windows.Forms;

internal sealed partial class OverlayPanel : LayoutEngine.IContextFactory
{
	private sealed partial class OverlayContent : OutlineBase
	{
		private readonly DragWindow dragWindow;

		public OverlayContent()
		{
			dragWindow = new DragWindow();
			SetDragWindow(System.Drawing.Rectangle.Empty);
			GetDragWindow().BackColor = System.Drawing.ColorTranslator.FromHtml(StringTable.Get(807505947));
			GetDragWindow().BorderColor = new System.Nullable<System.Drawing.Color>(System.Drawing.ColorTranslator.FromHtml(StringTable.Get(2012478690)));
			// An opacity of 0.5 makes the window half transparent, so what lies beneath stays
			// visible.
			GetDragWindow().Opacity = 0.5;
			// The window is created hidden and only appears when it is shown later.
			GetDragWindow().ShowWindow(false);
		}
	}
}
