using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// The plain theme: it supplies the factories that make panes, their captions, tab strips and
/// splitters, and the splitters of the dock windows.
/// </summary>
internal sealed partial class LayoutProvider
{
    public LayoutProvider()
    {
        LayoutEngine extender = besz();
        extender.SetPaneFactory(new PaneFactory());
        extender.SetCaptionFactory(new CaptionFactory());
        extender.SetStripFactory(new StripFactory());
        extender.SetSplitterFactory(new PaneSplitterFactory());
        extender.SetWindowSplitterFactory(new WindowSplitterFactory());
    }

    private sealed class PaneFactory : LayoutEngine.IPainter
    {
        public DockPanelControl Paint(IShutdownNotifier notifier, DockState state, bool activate)
        {
            return new DockPanelControl(notifier, state, activate);
        }

        public DockPanelControl Paint(IShutdownNotifier notifier, WindowManagerForm form, bool activate)
        {
            return new DockPanelControl(notifier, form, activate);
        }

        public DockPanelControl Paint(IShutdownNotifier notifier, DockPanelControl panel, AnchorSide side, double proportion, bool activate)
        {
            return new DockPanelControl(notifier, panel, side, proportion, activate);
        }

        public DockPanelControl Paint(IShutdownNotifier notifier, Rectangle bounds, bool activate)
        {
            return new DockPanelControl(notifier, bounds, activate);
        }
    }

    private sealed class CaptionFactory : LayoutEngine.IBoundsReader
    {
        public ClickableControl ReadBounds(DockPanelControl panel)
        {
            return new PaneCaption(panel);
        }
    }

    private sealed class StripFactory : LayoutEngine.IItemSource
    {
        public CustomControlBase GetSource(DockPanelControl panel)
        {
            return new PaneStrip(panel);
        }
    }

    private sealed class PaneSplitterFactory : LayoutEngine.IIndexResolver
    {
        public DockPanelControl.ContextMenuSurface ResolveIndex(DockPanelControl panel)
        {
            return new BackgroundPanel2(panel);
        }
    }

    private sealed class WindowSplitterFactory : LayoutEngine.IRegionProvider
    {
        public SplitterControl GetRegion(Host host)
        {
            return new GradientBar(host);
        }
    }

    /// <summary>The caption of a docked pane: the tab text of its active content.</summary>
    private sealed class PaneCaption : ClickableControl
    {
        public PaneCaption(DockPanelControl pane) : base(pane)
        {
        }

        protected internal override int ComputeHitIndex()
        {
            return SystemInformation.ToolWindowCaptionHeight;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DockPanel dockPanel = yog().GetDockManager();
            e.Graphics.FillRectangle(dockPanel.Theme.Painter.GetBrush(dockPanel.Theme.Palette.dyfp().cbww()), ClientRectangle);
            IShutdownNotifier content = yog().dswf;
            if (content != null)
            {
                TextRenderer.DrawText(e.Graphics, content.__nba51b5fb8e96770f33b8bb07().dydi(), Font, ClientRectangle, dockPanel.Theme.Palette.GetTabStrip().aduq(), TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }
    }

    /// <summary>The tab strip of a pane: one tab per displayed content, of equal width.</summary>
    private sealed class PaneStrip : CustomControlBase
    {
        public PaneStrip(DockPanelControl pane) : base(pane)
        {
        }

        protected internal override int __na53e0f0c784ce17c21c4aade()
        {
            return Font.Height + 8;
        }

        protected internal override void __nafa3fb6ae44fb36928494be9(IShutdownNotifier content)
        {
            Invalidate();
        }

        protected internal override int __na53e0f0c784ce17c21c4aade(Point point)
        {
            for (int i = 0; i < dvtr().dvtx(); i++)
            {
                if (TabBounds(i).Contains(point))
                {
                    return i;
                }
            }
            return -1;
        }

        public override GraphicsPath __na53e0f0c784ce17c21c4aade(int index)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(TabBounds(index));
            return path;
        }

        protected override Rectangle __na53e0f0c784ce17c21c4aade(CustomControlBase.ItemBase tab)
        {
            for (int i = 0; i < dvtr().dvtx(); i++)
            {
                if (dvtr().bfjf(i) == tab)
                {
                    return TabBounds(i);
                }
            }
            return Rectangle.Empty;
        }

        private Rectangle TabBounds(int index)
        {
            int count = dvtr().dvtx();
            int width = count == 0 ? 0 : ClientRectangle.Width / count;
            return new Rectangle(index * width, 0, width, ClientRectangle.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DockPanel dockPanel = bfiv().GetDockManager();
            e.Graphics.FillRectangle(dockPanel.Theme.Painter.GetBrush(dockPanel.Theme.Palette.GetTabStrip().GetBackground()), ClientRectangle);
            for (int i = 0; i < dvtr().dvtx(); i++)
            {
                IShutdownNotifier content = dvtr().bfjf(i).bfja();
                Rectangle bounds = TabBounds(i);
                if (content == bfiv().dswf)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
                }
                TextRenderer.DrawText(e.Graphics, content.__nba51b5fb8e96770f33b8bb07().dydi(), Font, bounds, dockPanel.Theme.Palette.GetTabStrip().aduq(), TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}

internal sealed partial class LayoutEngine
{
    internal void SetPaneFactory(IPainter factory)
    {
        painter = factory;
    }

    internal void SetCaptionFactory(IBoundsReader factory)
    {
        boundsReader = factory;
    }

    internal void SetStripFactory(IItemSource factory)
    {
        itemSource = factory;
    }

    internal void SetSplitterFactory(IIndexResolver factory)
    {
        indexResolver = factory;
    }

    internal void SetWindowSplitterFactory(IRegionProvider factory)
    {
        regionProvider = factory;
    }
}
