/*
 * Declares the services a docking layout engine plugs in. Each nested interface turns a dock
 * panel, panel control, host or request into one layout object, and the engine keeps one private
 * field per interface. The four Paint overloads each build a panel control from a different
 * starting point: a dock state, a window form, a neighbour panel with a side and a proportion, or
 * plain bounds. Every overload also takes a shutdown notifier and an activate flag.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class LayoutEngine
{
	private IPainter painter;

	/// <summary>
	/// Fields marked Never are hidden in debugger windows, while unmarked fields such as painter
	/// still appear there.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IIndexResolver indexResolver;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IRegionProvider regionProvider;

	private IBoundsCalculator boundsCalculator;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IMeasurer measurer;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IBoundsReader boundsReader;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IItemSource itemSource;

	private IStateProvider stateProvider;

	private IAnchorProvider anchorProvider;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IDockResolver dockResolver;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IDockLayout dockLayout;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IContextFactory contextFactory;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private IStyleResolver styleResolver;

	/// <summary>
	/// Maps a dock style and a request to a layout result.
	/// </summary>
	public interface IDockLayout
	{
		DockPanel.LayoutResult Layout(DockStyle dockStyle, fxa request);
	}

	/// <summary>
	/// Picks the dock target for a request. This is a separate step from the layout itself.
	/// </summary>
	public interface IDockResolver
	{
		DockPanel.DockTarget Resolve(fxa request);
	}

	public interface IRegionProvider
	{
		SplitterControl GetRegion(Host host);
	}

	public interface IPainter
	{
		DockPanelControl Paint(IShutdownNotifier notifier, DockState state, bool activate);

		DockPanelControl Paint(IShutdownNotifier notifier, WindowManagerForm form, bool activate);

		DockPanelControl Paint(IShutdownNotifier notifier, DockPanelControl panel, AnchorSide side, double proportion, bool activate);

		DockPanelControl Paint(IShutdownNotifier notifier, Rectangle bounds, bool activate);
	}

	public interface IMeasurer
	{
		ParentPanel Measure(DockPanel source, DockState state);
	}

	public interface IBoundsCalculator
	{
		WindowManagerForm Calculate(DockPanel source, DockPanelControl panel);

		/// <summary>
		/// This overload also takes an explicit rectangle in addition to the source and the panel.
		/// </summary>
		WindowManagerForm Calculate(DockPanel source, DockPanelControl panel, Rectangle bounds);
	}

	public interface IStyleResolver
	{
		DockPanel.StyleInfo.ResolvedStyle Resolve(DockPanel.StyleInfo style);
	}

	public interface IAnchorProvider
	{
		DockPanel.AnchorInfo GetAnchor(DockPanel source);
	}

	public interface IContextFactory
	{
		LayoutContext Create();
	}

	public interface IBoundsReader
	{
		ClickableControl ReadBounds(DockPanelControl panel);
	}

	public interface IIndexResolver
	{
		DockPanelControl.ContextMenuSurface ResolveIndex(DockPanelControl panel);
	}

	public interface IStateProvider
	{
		AutoHideStripBase GetState(DockPanel source);
	}

	public interface IItemSource
	{
		CustomControlBase GetSource(DockPanelControl panel);
	}
}
