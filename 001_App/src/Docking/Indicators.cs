using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

internal sealed partial class DockPanel
{
    /// <summary>A dock indicator that can be hit by the mouse.</summary>
    internal interface fxo
    {
    }

    /// <summary>The indicator at an edge of the dock panel.</summary>
    internal interface LayoutResult : fxo
    {
    }

    /// <summary>The indicator over a pane.</summary>
    internal interface DockTarget : fxo
    {
    }

    /// <summary>The window an auto-hide content slides out in.</summary>
    internal abstract class AnchorInfo : Panel
    {
    }

    /// <summary>A window with its own splitter.</summary>
    internal abstract class StyleInfo : Panel
    {
        internal abstract class ResolvedStyle : SplitterControl
        {
        }
    }

    /// <summary>A cell of the indicator grid and the dock style it stands for.</summary>
    internal struct DockPlacement
    {
        internal readonly int Column;
        internal readonly int Row;
        internal readonly DockStyle Style;

        internal DockPlacement(int column, int row, DockStyle style)
        {
            Column = column;
            Row = row;
            Style = style;
        }
    }
}

/// <summary>The outline shown where a dragged window would dock.</summary>
internal abstract class LayoutContext
{
}

internal static class PathBuilder
{
    /// <summary>The outline of a bitmap's non-transparent pixels, built from one rectangle per run of pixels.</summary>
    internal static GraphicsPath cydx(Bitmap bitmap)
    {
        GraphicsPath path = new GraphicsPath();
        for (int y = 0; y < bitmap.Height; y++)
        {
            int start = -1;
            for (int x = 0; x <= bitmap.Width; x++)
            {
                bool solid = x < bitmap.Width && bitmap.GetPixel(x, y).A != 0;
                if (solid && start < 0)
                {
                    start = x;
                }
                else if (!solid && start >= 0)
                {
                    path.AddRectangle(new Rectangle(start, y, x - start, 1));
                    start = -1;
                }
            }
        }
        return path;
    }
}

internal sealed partial class LayoutProvider
{
    private sealed partial class DockNode
    {
        public DockPanel.LayoutResult Layout(DockStyle dockStyle, fxa theme)
        {
            return new DockItem(dockStyle, theme);
        }
    }

    private sealed partial class DockContainer
    {
        public DockPanel.DockTarget Resolve(fxa theme)
        {
            return new DockTarget(theme);
        }
    }
}

internal sealed partial class IconHolder
{
    public DockPanel.DockTarget Resolve(fxa theme)
    {
        return new ScaledIconBox(theme);
    }

    private sealed partial class ScaledIconBox
    {
        /// <summary>The outline of the indicator image.</summary>
        private GraphicsPath __n76cd670bb4bc6c536ebfe0fd()
        {
            return outline;
        }
    }
}
