using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App.Storage;

namespace App.Chat
{
    /// <summary>The auto-hide strip's tab layout, hit shapes and drawing.</summary>
    internal static partial class AddressCodec
    {
        private static readonly DockState[] sides = { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide };

        /// <summary>The dock panel a tab collection's pane belongs to.</summary>
        internal static DockPanel GetOwner(PageCache.PageCollection collection)
        {
            return collection.Source.GetPaneSource();
        }

        /// <summary>The strip that makes the tabs of a dock panel.</summary>
        internal static PageCache GetFactory(DockPanel definition)
        {
            return definition.PageStrip;
        }

        /// <summary>The four auto-hide edges, in the order they are searched.</summary>
        internal static DockState[] GetSides()
        {
            return sides;
        }

        internal static PageCache.StyleSet GetSections(Descriptors.GradientPanel panel, DockState side)
        {
            return panel.GetSections(side);
        }

        internal static PageCache.PageCollection GetItems(PageCache.Section section)
        {
            return section.Items;
        }

        /// <summary>Places the tabs of each edge one after another along its strip, each as long as its text.</summary>
        internal static void LayoutItems(Descriptors.GradientPanel panel)
        {
            foreach (DockState side in sides)
            {
                Rectangle strip = panel.GetSideBounds(side, false);
                int x = strip.X + Descriptors.GradientPanel.ItemGapLeft;
                foreach (PageCache.Section section in panel.GetSections(side))
                {
                    foreach (PageCache.Item item in section.Items)
                    {
                        Descriptors.GradientPanel.GradientItem gradientItem = (Descriptors.GradientPanel.GradientItem)item;
                        string text = item.Element.__nba51b5fb8e96770f33b8bb07().dydi();
                        gradientItem.X = x;
                        gradientItem.Width = TextRenderer.MeasureText(text, panel.Font).Width + Descriptors.GradientPanel.TextGapLeft + Descriptors.GradientPanel.TextGapRight;
                        x += gradientItem.Width;
                    }
                    x += Descriptors.GradientPanel.ItemGapBetween;
                }
            }
        }

        /// <summary>
        /// The shape of a tab: laid along its strip, or (transformed) at its place in the panel, and
        /// mirrored for right-to-left panels when asked.
        /// </summary>
        internal static GraphicsPath CreateItemPath(bool transformed, bool rtlTransform, Descriptors.GradientPanel.GradientItem item, Descriptors.GradientPanel panel)
        {
            GraphicsPath path = new GraphicsPath();
            DockState side = item.Element.__nba51b5fb8e96770f33b8bb07().dydu();
            Rectangle strip = panel.GetSideBounds(side, false);
            if (strip.IsEmpty)
            {
                return path;
            }
            // The tab keeps off the strip's inner edge, the edge facing the panel's middle.
            int y = strip.Y + (side == DockState.DockTopAutoHide || side == DockState.DockRightAutoHide ? 0 : Descriptors.GradientPanel.ItemGapTop);
            Rectangle bounds = new Rectangle(item.X, y, item.Width, strip.Height - Descriptors.GradientPanel.ItemGapTop);
            if (transformed)
            {
                bounds = PageCache.StandUp(side, strip, bounds);
            }
            if (rtlTransform && panel.RightToLeft == RightToLeft.Yes && (side == DockState.DockTopAutoHide || side == DockState.DockBottomAutoHide))
            {
                bounds = new Rectangle(panel.ClientRectangle.Right - bounds.Right, bounds.Y, bounds.Width, bounds.Height);
            }
            path.AddRectangle(bounds);
            return path;
        }

        /// <summary>
        /// Draws the tabs: the content's text with a line along the strip's outer edge. A left or
        /// right strip is drawn along X and turned a quarter clockwise into place.
        /// </summary>
        internal static void PaintItems(Descriptors.GradientPanel panel, Graphics graphics)
        {
            foreach (DockState side in sides)
            {
                Rectangle strip = panel.GetSideBounds(side, false);
                if (strip.IsEmpty)
                {
                    continue;
                }
                if (side == DockState.DockLeftAutoHide || side == DockState.DockRightAutoHide)
                {
                    using (Matrix rotated = new Matrix())
                    {
                        rotated.RotateAt(90, new PointF(strip.X + strip.Height / 2f, strip.Y + strip.Height / 2f));
                        graphics.Transform = rotated;
                    }
                }
                foreach (PageCache.Section section in panel.GetSections(side))
                {
                    foreach (PageCache.Item item in section.Items)
                    {
                        Descriptors.GradientPanel.GradientItem gradientItem = (Descriptors.GradientPanel.GradientItem)item;
                        RectangleF bounds = CreateItemPath(false, false, gradientItem, panel).GetBounds();
                        bool outerIsLow = side == DockState.DockBottomAutoHide || side == DockState.DockLeftAutoHide;
                        RectangleF line = new RectangleF(bounds.X + Descriptors.GradientPanel.TextGapLeft, outerIsLow ? bounds.Bottom - 2 : bounds.Y, bounds.Width - Descriptors.GradientPanel.TextGapLeft - Descriptors.GradientPanel.TextGapRight, 2);
                        graphics.FillRectangle(SystemBrushes.ControlDark, line);
                        RectangleF text = new RectangleF(bounds.X + Descriptors.GradientPanel.TextGapLeft, bounds.Y, bounds.Width - Descriptors.GradientPanel.TextGapLeft, bounds.Height);
                        using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center })
                        using (Brush brush = new SolidBrush(panel.ForeColor))
                        {
                            graphics.DrawString(item.Element.__nba51b5fb8e96770f33b8bb07().dydi(), panel.Font, brush, text, format);
                        }
                    }
                }
                graphics.Transform = Descriptors.GradientPanel.ItemMatrix;
            }
        }
    }
}
