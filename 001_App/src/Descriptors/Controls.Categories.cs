// ReSharper disable InconsistentNaming
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Descriptors
{
    internal sealed partial class GradientPanel : App.Storage.PageCache
    {
        #region constructor

        /// <inheritdoc/>
        public GradientPanel(DockPanel definition) : base(definition)
        {
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer makes OnPaint draw
            // everything into a buffer without a separate background erase. ResizeRedraw repaints
            // the whole control on resize, so the gradient stretches to the new size.
            SetStyle(ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw
                     | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer, true);

            BackColor = System.Drawing.SystemColors.ControlLight;
        }

        #endregion

        #region override

        /// <inheritdoc/>
        protected override void OnPaint(PaintEventArgs e)
        {
            var graphics = e.Graphics;
            // The colors and the gradient mode are read from the theme on every paint, so a theme
            // change shows at the next repaint.
            var background = Definition.Appearance.Theme.Background;

            var startColor = background.StartColor;
            var endColor = background.EndColor;
            var gradientMode = background.GradientMode;

            // The brush spans ClientRectangle and is disposed after the single fill.
            using (var brush = new LinearGradientBrush(ClientRectangle, startColor, endColor, gradientMode))
            {
                graphics.FillRectangle(brush, ClientRectangle);
            }

            // Items are painted after the background, so they appear over the gradient.
            App.Chat.AddressCodec.PaintItems(this, graphics);
        }

        /// <inheritdoc/>
        protected override void OnLayout(LayoutEventArgs e)
        {
            App.Chat.AddressCodec.LayoutItems(this);

            base.OnLayout(e);
        }

        #endregion

        #region meths

        /// <inheritdoc/>
        protected override IShutdownNotifier FindItemAt(Point point)
        {
            // Only sides whose bounds contain the point are searched. Within them the first item
            // whose path contains the point wins, and null means no item is under it.
            foreach (var side in App.Chat.AddressCodec.GetSides())
            {
                if (GetSideBounds(side, true).Contains(point))
                {
                    foreach (var section in App.Chat.AddressCodec.GetSections(this, side))
                    {
                        foreach (var item in App.Chat.AddressCodec.GetItems(section))
                        {
                            // The cast holds for items built by CreateItem below, which always
                            // makes a GradientItem; any other Item type throws
                            // InvalidCastException.
                            var gradientItem = (GradientItem)item;

                            if (App.Chat.AddressCodec.CreateItemPath(true, true, gradientItem, this).IsVisible(point))
                            {
                                return gradientItem.Element;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <inheritdoc/>
        protected override System.Drawing.Rectangle GetItemBounds(App.Storage.PageCache.Item item)
        {
            var gradientItem = (GradientItem)item;

            var bounds = App.Chat.AddressCodec.CreateItemPath(true, true, gradientItem, this).GetBounds();

            // The float bounds are cast to int, which truncates toward zero, so 10.7, 3.2, 20.9
            // and 15.6 become 10, 3, 20 and 15.
            return new System.Drawing.Rectangle((int)bounds.Left, (int)bounds.Top, (int)bounds.Width, (int)bounds.Height);
        }

        /// <inheritdoc/>
        protected internal override int GetPreferredHeight()
        {
            // The height is the larger of 20 pixels and the font height, plus 3. A 15-pixel font
            // gives 23, and a 25-pixel font gives 28.
            return Math.Max(2 + 2 + 16, Font.Height) + 3;
        }

        /// <inheritdoc/>
        protected override void RefreshGradient()
        {
            // Items are laid out again, then Invalidate queues a repaint so OnPaint draws them in
            // their new places.
            App.Chat.AddressCodec.LayoutItems(this);

            Invalidate();
        }

        /// <inheritdoc/>
        protected override App.Storage.PageCache.Item CreateItem(IShutdownNotifier element)
        {
            return new GradientItem(element);
        }

        static GradientPanel()
        {
            // One Matrix is created for the type and shared by every GradientPanel.
            ItemMatrix = new System.Drawing.Drawing2D.Matrix();
        }

        /// <summary>
        /// Defines the <see cref="GradientItem" />.
        /// </summary>
        internal sealed partial class GradientItem : App.Storage.PageCache.Item
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="GradientItem"/> class.
            /// </summary>
            /// <param name="element">The element shown by the item.</param>
            internal GradientItem(IShutdownNotifier element) : base(element)
            {
            }
        }
        #endregion
    }
}
