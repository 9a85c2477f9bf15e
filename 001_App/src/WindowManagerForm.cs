/*
 * Floating host window for dock panes that relays activation to its contents and keeps itself
 * within the virtual screen vertically. It shows only while it holds panes. It intercepts Win32
 * messages to turn close, caption clicks and caption double-clicks into dock operations. When its
 * last pane leaves, a private message disposes it. dvuh() supplies the owning dock manager used
 * during activation, message handling and disposal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class WindowManagerForm : Form, IFormHost, IDockManager, IBoundsSource
{
	private HostManager hostManager;

	private DockPanel dockPaneSource;

	private int counter;

	private bool activateOnClick = true;

	private bool dockOnDoubleClick = true;

	protected internal WindowManagerForm(DockPanel a, DockPanelControl b)
	{
		// The flag passed to bfmq says whether a bounds rectangle is supplied; this constructor
		// passes false with an empty rectangle.
		this.bfmq(a, b, false, Rectangle.Empty);
	}

	protected internal WindowManagerForm(DockPanel a, DockPanelControl b, Rectangle d)
	{
		this.bfmq(a, b, true, d);
	}

	protected override void Dispose(bool a)
	{
		if (a)
		{
			// The form is detached from its owner before its pane source reference is cleared.
			if (this.dvuh() != null)
			{
				this.dvuh().bexa(this);
			}
			this.dockPaneSource = null;
		}
		base.Dispose(a);
	}

	protected override void OnActivated(EventArgs a)
	{
		// The owner is told of activation before the base event and the per-content notifications.
		this.dvuh().dvqg().bwzd(this);
		base.OnActivated(a);
		foreach (DockPanelControl pane in this.__nadbcd1dca21cfe63f7c47c40())
		{
			foreach (IShutdownNotifier content in pane.dtyt())
			{
				content.__nba51b5fb8e96770f33b8bb07(a);
			}
		}
	}

	protected override void OnDeactivate(EventArgs a)
	{
		base.OnDeactivate(a);
		foreach (DockPanelControl pane in this.__nadbcd1dca21cfe63f7c47c40())
		{
			foreach (IShutdownNotifier content in pane.dtyt())
			{
				content.__nb7817148505400bd0330cea4(a);
			}
		}
	}

	protected override void OnLayout(LayoutEventArgs a)
	{
		// The pane list is refreshed first so the visibility test below sees the current count;
		// with no panes the window hides.
		this.__nadbcd1dca21cfe63f7c47c40().dwac();
		this.dvuj();
		base.Visible = (this.__nadbcd1dca21cfe63f7c47c40().Count > 0);
		this.dvui();
		base.OnLayout(a);
	}

	/// <summary>
	/// Clamps only the top edge. With screen bottom 1080, y 1000 and height 200, y becomes 880. If
	/// the window is taller than the screen, the second check wins and pins the top to the screen
	/// top.
	/// </summary>
	protected override void SetBoundsCore(int a, int b, int d, int g, BoundsSpecified h)
	{
		Rectangle virtualScreen = SystemInformation.VirtualScreen;
		if (b + g > virtualScreen.Bottom)
		{
			b -= b + g - virtualScreen.Bottom;
		}
		if (b < virtualScreen.Top)
		{
			b += virtualScreen.Top - b;
		}
		base.SetBoundsCore(a, b, d, g, h);
	}

	protected override void WndProc(ref Message a)
	{
		switch (a.Msg)
		{
		// Handles the Win32 close message. With panes present, floating contents are closed or
		// hidden instead of the form being closed, iterating from the end so indexes stay valid if
		// a content leaves its list.
		case 16:
		{
			if (this.__nadbcd1dca21cfe63f7c47c40().Count == 0)
			{
				base.WndProc(ref a);
				return;
			}
			for (int i = this.__nadbcd1dca21cfe63f7c47c40().Count - 1; i >= 0; i--)
			{
				AwlCollection contents = this.__nadbcd1dca21cfe63f7c47c40()[i].dtyt();
				for (int j = contents.dwky() - 1; j >= 0; j--)
				{
					IShutdownNotifier content = contents[j];
					if (content.__nba51b5fb8e96770f33b8bb07().dydu() == DockState.Float && content.__nba51b5fb8e96770f33b8bb07().dydt())
					{
						if (content.__nba51b5fb8e96770f33b8bb07().cxpq())
						{
							content.__nba51b5fb8e96770f33b8bb07().dyeb();
						}
						else
						{
							content.__nba51b5fb8e96770f33b8bb07().dyef();
						}
					}
				}
			}
			break;
		}
		// A caption hit (result 2) on a left button press in the non-client area activates the
		// form and hands it to dockPaneSource instead of starting the default drag.
		case 161:
			if (!base.IsDisposed)
			{
				uint num = DesignModeCheck.abyj() ? 0U : NativeMethods.dzhl(base.Handle, 132U, 0U, (uint)a.LParam);
				if (num == 2U && this.dvuh().dsyt && this.dtao)
				{
					base.Activate();
					this.dockPaneSource.bewz(this);
				}
				else
				{
					base.WndProc(ref a);
				}
			}
			break;
		// A private message that disposes the window once it holds no panes.
		case 1025:
			if (this.__nadbcd1dca21cfe63f7c47c40().Count == 0)
			{
				this.Dispose();
			}
			break;
		// A double-click on the caption runs bexf(true), calls xzh on each floating pane, then
		// bewz(true, true); other hit areas get the default handling.
		case 163:
		{
			uint num2 = (!this.dtap || DesignModeCheck.abyj()) ? DesignModeCheck.abyj(this) : NativeMethods.dzhl(base.Handle, 132U, 0U, (uint)a.LParam);
			if (num2 != 2U)
			{
				base.WndProc(ref a);
				return;
			}
			this.dvuh().bexf(true);
			foreach (DockPanelControl pane in this.__nadbcd1dca21cfe63f7c47c40())
			{
				if (pane.dswl == DockState.Float)
				{
					pane.xzh();
				}
			}
			this.dvuh().bewz(true, true);
			break;
		}
		// A right press on the caption of a window holding exactly one pane with dswf set is
		// passed to that pane at the client-relative mouse position.
		case 164:
		{
			uint num3 = DesignModeCheck.abyj() ? DesignModeCheck.abyj(this) : NativeMethods.dzhl(base.Handle, 132U, 0U, (uint)a.LParam);
			if (num3 == 2U)
			{
				DockPanelControl singlePane = (this.__nadbcd1dca21cfe63f7c47c40().Count == 1) ? this.__nadbcd1dca21cfe63f7c47c40()[0] : null;
				if (singlePane != null && singlePane.dswf != null)
				{
					singlePane.xyw(this, base.PointToClient(Control.MousePosition));
					return;
				}
			}
			base.WndProc(ref a);
			return;
		}
		default:
			base.WndProc(ref a);
			break;
		}
	}
}
