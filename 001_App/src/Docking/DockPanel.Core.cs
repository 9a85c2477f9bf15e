using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>The docking surface: it owns the panes, the float windows and the theme.</summary>
internal sealed partial class DockPanel
{
    private readonly List<DockPanelControl> panes = new List<DockPanelControl>();
    private readonly FloatWindowList floatWindows = new FloatWindowList();
    private fxa theme = new LayoutProvider();
    private IShutdownNotifier activeAutoHideContent;
    private IDockManager dragSource;
    private Rectangle dragBounds;

    public fxa Theme
    {
        get { return theme; }
        set { theme = value; }
    }

    internal fxa dsyq
    {
        get { return theme; }
    }

    /// <summary>Whether the user may drag windows to new dock places.</summary>
    internal bool dsyt { get; set; } = true;

    /// <summary>Whether size changes of deeply nested contents are deferred to the message loop.</summary>
    internal bool dsze { get; set; }

    /// <summary>The auto-hide content that is slid out; null hides it.</summary>
    internal IShutdownNotifier dsys
    {
        get { return activeAutoHideContent; }
        set { activeAutoHideContent = value; }
    }

    internal Size DefaultFloatWindowSize { get; set; } = new Size(300, 300);

    private readonly Dictionary<DockState, ParentPanel> dockWindows = new Dictionary<DockState, ParentPanel>();

    /// <summary>The window that holds the panes of one dock state, made on first use.</summary>
    internal ParentPanel GetDockWindow(DockState state)
    {
        ParentPanel window;
        if (!dockWindows.TryGetValue(state, out window))
        {
            window = new ParentPanel(this, state);
            dockWindows.Add(state, window);
            Controls.Add(window);
        }
        return window;
    }

    internal List<DockPanelControl> GetPanes()
    {
        return panes;
    }

    internal void AddPane(DockPanelControl pane)
    {
        if (!panes.Contains(pane))
        {
            panes.Add(pane);
        }
    }

    internal void Detach(DockPanelControl pane)
    {
        panes.Remove(pane);
    }

    internal void AddFloatWindow(WindowManagerForm window)
    {
        floatWindows.Add(window);
    }

    internal void bexa(WindowManagerForm window)
    {
        floatWindows.Remove(window);
    }

    internal FloatWindowList dvqg()
    {
        return floatWindows;
    }

    /// <summary>Starts dragging a window, pane or content; the source is kept until the drag ends.</summary>
    internal void bewz(IDockManager source)
    {
        dragSource = source;
    }

    /// <summary>Starts dragging a splitter from its bounds in screen coordinates.</summary>
    internal void BeginDrag(IWindowBounds splitter, Rectangle bounds)
    {
        dragSource = null;
        dragBounds = bounds;
    }

    internal void bexf(bool allWindows)
    {
        SuspendLayout();
        if (allWindows)
        {
            foreach (WindowManagerForm window in floatWindows)
            {
                window.SuspendLayout();
            }
        }
    }

    internal void bewz(bool performLayout, bool allWindows)
    {
        ResumeLayout(performLayout);
        if (allWindows)
        {
            foreach (WindowManagerForm window in floatWindows)
            {
                window.ResumeLayout(performLayout);
            }
        }
    }

    /// <summary>The float windows in z-order, front-most last.</summary>
    internal sealed class FloatWindowList : List<WindowManagerForm>
    {
        internal void bwzd(WindowManagerForm window)
        {
            if (Remove(window))
            {
                Add(window);
            }
        }
    }
}

/// <summary>The look of a dock panel: extender, painter, colors, measures and indicator images.</summary>
internal class fxa
{
    private readonly LayoutEngine extender = new LayoutEngine();

    public DockPainter Painter { get; } = new DockPainter();

    public DockPalette Palette { get; } = new DockPalette();

    internal DockPainter dsyn
    {
        get { return Painter; }
    }

    internal DockPalette dsyl
    {
        get { return Palette; }
    }

    internal DockImages dsym { get; } = new DockImages();

    internal LayoutEngine besz()
    {
        return extender;
    }

    public DockMeasures GetMeasurements()
    {
        return new DockMeasures();
    }
}

/// <summary>Hands out one cached brush per color.</summary>
internal sealed class DockPainter
{
    private readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

    public SolidBrush GetBrush(Color color)
    {
        SolidBrush brush;
        if (!brushes.TryGetValue(color, out brush))
        {
            brush = new SolidBrush(color);
            brushes.Add(color, brush);
        }
        return brush;
    }

    internal SolidBrush __nc601106b8149daa439c02abc(Color color)
    {
        return GetBrush(color);
    }
}

internal sealed class DockPalette
{
    private readonly DockColors tabStrip = new DockColors(SystemColors.Control, SystemColors.ControlText);
    private readonly DockColors splitter = new DockColors(SystemColors.Control, SystemColors.ControlDark);
    private readonly DockColors window = new DockColors(SystemColors.ControlDark, SystemColors.ControlDarkDark);

    public DockColors GetTabStrip()
    {
        return tabStrip;
    }

    internal DockColors dygk()
    {
        return splitter;
    }

    internal DockColors dyfp()
    {
        return window;
    }
}

internal sealed class DockColors
{
    private readonly Color background;
    private readonly Color foreground;

    internal DockColors(Color background, Color foreground)
    {
        this.background = background;
        this.foreground = foreground;
    }

    public Color GetBackground()
    {
        return background;
    }

    internal Color cbww()
    {
        return background;
    }

    internal Color aduq()
    {
        return foreground;
    }
}

internal sealed class DockMeasures
{
    public int GetStripMargin()
    {
        return 4;
    }
}

/// <summary>Dock indicator images; a missing image is a blank placeholder.</summary>
internal sealed class DockImages
{
    private static Bitmap Blank()
    {
        return new Bitmap(23, 23);
    }

    internal Bitmap __neffb2ce83ae913edac1a5240()
    {
        return Blank();
    }

    internal Bitmap __n76d10b23c346309bd7326b18()
    {
        return Blank();
    }

    internal Bitmap __n51cda2491ebce9cf83141f35()
    {
        return Blank();
    }

    internal Bitmap __n162e6691b5ce20437536c0b2()
    {
        return Blank();
    }
}
