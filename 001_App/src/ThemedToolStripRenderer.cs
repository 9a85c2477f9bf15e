/*
 * Paints Windows Forms tool strips, menus and status strips in theme colors taken from the
 * ServiceHost3 given to the constructor. The constructor passes that object to a ThemedColorTable
 * for the base renderer and builds brushes and a pen from it once. Each OnRender override then
 * chooses between its own drawing and the base ToolStripProfessionalRenderer, by strip type
 * (StatusStrip, MenuStrip, ToolStripDropDown or a plain ToolStrip) and by item state. Selected and
 * checked backgrounds are filled through coxl, and the overflow button briefly swaps a value on
 * the shared colors object around the base call.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Win32;

internal sealed partial class ThemedToolStripRenderer : ToolStripProfessionalRenderer
{
    private readonly SolidBrush statusStripBrush;

    private readonly SolidBrush sizingGripBrush;
    private readonly SolidBrush sizingGripShadowBrush;

    private readonly SolidBrush toolStripBackgroundBrush;
    private readonly SolidBrush gripBrush;

    private readonly Pen toolStripBorderPen;

    private readonly ThemedColorTable colorTable;

    private readonly ServiceHost3 colors;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool stateFlag;
    public ThemedToolStripRenderer(ServiceHost3 colors_
        ) : base(new ThemedColorTable(colors_))
    {
        // The cast succeeds because the base constructor was given a ThemedColorTable; the typed
        // reference gives access to its extra colors such as cbha.
        colorTable = (ThemedColorTable)base.ColorTable;
        colors = colors_;

        // Gives square corners to the borders and backgrounds that the base renderer draws.
        base.RoundedEdges = false;
        // The brushes and pen are created once and reused on every paint; they capture the color
        // values at this point, so later changes in colors_ do not reach them.
        statusStripBrush = new SolidBrush(colors_.dyfq().swt());
        sizingGripBrush = new SolidBrush(colors_.dyfq().sww());
        sizingGripShadowBrush = new SolidBrush(colors_.dyfq().swx());

        toolStripBackgroundBrush = new SolidBrush(colors_.dygb().xuz());
        gripBrush = new SolidBrush(colors_.dygb().xvb());
        toolStripBorderPen = new Pen(colors_.dygb().xva());

        this.coxl(true);
    }

    // used to paint the sizing grip
    private static readonly Rectangle[] sizeGripRectangles = new[]
    {
        new Rectangle(6, 0, 1, 1),
        new Rectangle(6, 2, 1, 1),
        new Rectangle(6, 4, 1, 1),
        new Rectangle(6, 6, 1, 1),
        new Rectangle(4, 2, 1, 1),
        new Rectangle(4, 4, 1, 1),
        new Rectangle(4, 6, 1, 1),
        new Rectangle(2, 4, 1, 1),
        new Rectangle(2, 6, 1, 1),
        new Rectangle(0, 6, 1, 1)
    };

    /// <summary>
    /// Only enabled items get a background here. A disabled item, or an enabled item that is
    /// neither selected nor a pressed top-level item, draws nothing and leaves the strip background
    /// showing.
    /// </summary>
    protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs a)
    {
        bool flag;

        if (a.Item.Enabled)
        {
            // flag marks top-level items on a MenuStrip; items in drop-downs take the other side
            // of each choice below.
            flag = a.Item.Owner is MenuStrip;
            if (flag && a.Item.Pressed)
            {
                base.OnRenderMenuItemBackground(a);
                return;
            }

            var selected = a.Item.Selected;
            if (selected)
            {
                var rectangle = a.Item.ContentRectangle;
                // Top-level items are inset sideways and grow upward; drop-down items grow upward
                // by only one pixel. For example, content (0, 0, 50, 20) becomes (2, -2, 45, 23)
                // on a MenuStrip and (0, -1, 50, 21) in a drop-down.
                var rectangle_ =
                    new Rectangle(
                        flag ? rectangle.X + 2 : rectangle.X,
                        flag ? rectangle.Y - 2 : rectangle.Y - 1,
                        flag ? rectangle.Width - 5 : rectangle.Width,
                        flag ? rectangle.Height + 3 : rectangle.Height + 1);

                var color = base.ColorTable.MenuItemBorder;
                Color color_;
                Color color_2;
                // MenuStrip items get a two-color gradient; drop-down items get the single
                // MenuItemSelected color, with Color.Empty as the second color.
                if (flag)
                {
                    color_ = base.ColorTable.MenuItemSelectedGradientBegin;
                    color_2 = base.ColorTable.MenuItemSelectedGradientEnd;
                }
                else
                {
                    color_ = base.ColorTable.MenuItemSelected;
                    color_2 = Color.Empty;
                }

                // Fills the rectangle and outlines it in MenuItemBorder through a coxl overload.
                coxl(a.Graphics, rectangle_, color_, color_2, color, coxl());
            }
        }
    }

    /// <summary>
    /// Only plain ToolStrips get a custom border. A StatusStrip gets none, while MenuStrip and
    /// drop-downs keep the base border.
    /// </summary>
    protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs a)
    {
        if (a.ToolStrip is StatusStrip statusStrip)
        {
            // Remove border
        }
        else if (a.ToolStrip is MenuStrip menuStrip)
        {
            base.OnRenderToolStripBorder(a);
        }
        else if (a.ToolStrip is ToolStripDropDown toolStripDropDown)
        {
            base.OnRenderToolStripBorder(a);
        }
        else
        {
            var clientRectangle = a.ToolStrip.ClientRectangle;
            // The size is cut by one because DrawRectangle covers one pixel past the given width
            // and height, so a 100 by 25 client area is outlined from (0, 0) to (99, 24).
            a.Graphics.DrawRectangle(toolStripBorderPen,
                new Rectangle(clientRectangle.Location,
                    new Size(clientRectangle.Width - 1, clientRectangle.Height - 1)));
        }
    }

    /// <summary>
    /// Follows the border logic: only plain ToolStrips are filled with toolStripBackgroundBrush,
    /// and every other strip type keeps the base background.
    /// </summary>
    protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs a)
    {
        if (a.ToolStrip is StatusStrip statusStrip)
        {
            base.OnRenderToolStripBackground(a);
        }
        else if (a.ToolStrip is MenuStrip menuStrip)
        {
            base.OnRenderToolStripBackground(a);
        }
        else if (a.ToolStrip is ToolStripDropDown toolStripDropDown)
        {
            base.OnRenderToolStripBackground(a);
        }
        else
        {
            a.Graphics.FillRectangle(toolStripBackgroundBrush, a.ToolStrip.ClientRectangle);
        }
    }

    /// <summary>
    /// Draws the ten-dot triangle from sizeGripRectangles in the bottom corner of a StatusStrip,
    /// each dot with a one-pixel shadow. Other strip types draw nothing, and so do grip bounds for
    /// which GeometryUtil.cbqf returns true.
    /// </summary>
    protected override void OnRenderStatusStripSizingGrip(ToolStripRenderEventArgs a)
    {
        var graphics = a.Graphics;
        if (a.ToolStrip is StatusStrip statusStrip)
        {
            var sizeGripBounds = statusStrip.SizeGripBounds;
            var flag = !GeometryUtil.cbqf(sizeGripBounds);
            if (flag)
            {
                var array = new Rectangle[sizeGripRectangles.Length];
                var array2 = new Rectangle[sizeGripRectangles.Length];
                for (int i = 0; i < sizeGripRectangles.Length; i++)
                {
                    var rectangle_ = sizeGripRectangles[i];
                    flag = statusStrip.RightToLeft == RightToLeft.Yes;
                    if (flag)
                    {
                        // Mirrors the dot inside the grip for right-to-left layout: in a grip 12
                        // wide, a dot at X 6 moves to 12 - 6 - 1 = 5.
                        rectangle_.X = sizeGripBounds.Width - rectangle_.X - rectangle_.Width;
                    }

                    // Moves the pattern into the grip, so its rows 0 to 6 land between 12 and 6
                    // pixels above the grip's bottom edge.
                    rectangle_.Offset(sizeGripBounds.X, sizeGripBounds.Bottom - 12);
                    // Rectangle is a struct, so this stores a copy; the offset below changes only
                    // the shadow that is kept in array.
                    array2[i] = rectangle_;
                    flag = statusStrip.RightToLeft == RightToLeft.Yes;
                    if (flag)
                    {
                        // The shadow sits one pixel up and toward the inside of the grip: up-right
                        // in right-to-left layout and up-left otherwise.
                        rectangle_.Offset(1, -1);
                    }
                    else
                    {
                        rectangle_.Offset(-1, -1);
                    }

                    array[i] = rectangle_;
                }

                // Shadows are filled first so the dots drawn next cover any overlap.
                graphics.FillRectangles(sizingGripShadowBrush, array);
                graphics.FillRectangles(sizingGripBrush, array2);
            }
        }
    }

    protected override void OnRenderGrip(ToolStripGripRenderEventArgs a)
    {
        var graphics = ((ToolStripRenderEventArgs)a).Graphics;
        var gripBounds = a.GripBounds;
        var toolStrip = ((ToolStripRenderEventArgs)a).ToolStrip;
        var flag = ((ToolStripRenderEventArgs)a).ToolStrip.RightToLeft == RightToLeft.Yes;
        // num is the grip's extent across the strip and num2 its extent along it, so the same
        // arithmetic serves both orientations.
        var num = toolStrip.Orientation == Orientation.Horizontal ? gripBounds.Height : gripBounds.Width;
        var num2 = toolStrip.Orientation == Orientation.Horizontal ? gripBounds.Width : gripBounds.Height;
        // The dot count is (num - 8) / 4, plus one when that is positive. A grip height of 25
        // gives 4, so 5 dots at 5, 9, 13, 17 and 21; a grip shorter than 12 draws nothing.
        var num3 = (num - 8) / 4;
        if (num3 > 0)
        {
            num3++;
            // On a MenuStrip the dots start 2 pixels further in.
            var num4 = toolStrip is MenuStrip ? 2 : 0;
            var array = new Rectangle[num3];
            var num5 = 5 + num4;
            var num6 = num2 / 2;
            for (var i = 0; i < num3; i++)
            {
                array[i] = toolStrip.Orientation == Orientation.Horizontal
                    ? new Rectangle(num6, num5, 1, 1)
                    : new Rectangle(num5, num6, 1, 1);
                num5 += 4;
            }

            // num7 is the step between dot columns: +2 in right-to-left layout and -2 otherwise.
            var num7 = flag ? 2 : -2;
            var flag2 = flag;
            // With center c, left-to-right layout draws columns at c, then c - 2 and c + 2.
            // Right-to-left layout first shifts by -2, giving c - 2, then c and c - 4, which is
            // the same shape moved 2 pixels left.
            if (flag2)
            {
                for (var j = 0; j < num3; j++)
                {
                    array[j].Offset(-num7, 0);
                }
            }

            var brush = this.gripBrush;
            // The first column leaves out its last dot, while the two passes below are raised 2
            // pixels and draw every dot.
            for (var k = 0; k < num3 - 1; k++)
            {
                graphics.FillRectangle(brush, array[k]);
            }

            for (var l = 0; l < num3; l++)
            {
                // These offsets act in screen x and y whatever the orientation, so on a vertical
                // strip both later passes fall on the same row, 2 pixels above the first.
                array[l].Offset(num7, -2);
            }

            graphics.FillRectangles(brush, array);
            for (var m = 0; m < num3; m++)
            {
                array[m].Offset(-2 * num7, 0);
            }

            graphics.FillRectangles(brush, array);
        }
    }

    /// <summary>
    /// Custom drawing covers enabled ToolStripButtons only, and everything else uses the base. An
    /// enabled button that is neither selected nor checked gets no background.
    /// </summary>
    protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs a)
    {
        var toolStripButton = a.Item as ToolStripButton;
        var flag = toolStripButton?.Enabled == true;
        if (flag)
        {
            // Colors are chosen in this order: checked and selected gives a flat cbhb fill with a
            // cbha border; checked alone gives the base checked gradient with a cbhc border; then
            // pressed; then selected. A checked button keeps the checked colors even while
            // pressed.
            flag = toolStripButton.Selected || toolStripButton.Checked;
            if (flag)
            {
                // Uses local coordinates, one pixel smaller than the button so the outline stays
                // inside it.
                var rectangle = new Rectangle(0, 0, toolStripButton.Width - 1,
                    toolStripButton.Height - 1);
                Color color;
                Color color_;
                Color color_2;
                Color color_3;
                if (toolStripButton.Checked)
                {
                    var flag2 = toolStripButton.Selected;
                    if (flag2)
                    {
                        color = colorTable.cbha();
                        color_ = colorTable.cbhb();
                        color_2 = colorTable.cbhb();
                        color_3 = colorTable.cbhb();
                    }
                    else
                    {
                        color = colorTable.cbhc();
                        color_ = base.ColorTable.ButtonCheckedGradientBegin;
                        color_2 = base.ColorTable.ButtonCheckedGradientMiddle;
                        color_3 = base.ColorTable.ButtonCheckedGradientEnd;
                    }
                }
                else
                {
                    var flag2 = toolStripButton.Pressed;
                    if (flag2)
                    {
                        color = base.ColorTable.ButtonPressedBorder;
                        color_ = base.ColorTable.ButtonPressedGradientBegin;
                        color_2 = base.ColorTable.ButtonPressedGradientMiddle;
                        color_3 = base.ColorTable.ButtonPressedGradientEnd;
                    }
                    else
                    {
                        color = base.ColorTable.ButtonSelectedBorder;
                        color_ = base.ColorTable.ButtonSelectedGradientBegin;
                        color_2 = base.ColorTable.ButtonSelectedGradientMiddle;
                        color_3 = base.ColorTable.ButtonSelectedGradientEnd;
                    }
                }

                // Passes three fill colors and then the border color to the coxl overload, with
                // false as the last argument.
                coxl(a.Graphics, rectangle, color_, color_2, color_3, color, false);
            }
        }
        else
        {
            base.OnRenderButtonBackground(a);
        }
    }

    protected override void Initialize(ToolStrip a)
    {
        base.Initialize(a);
        // Padding.All is -1 when the sides differ, so a uniform grip margin of 2 becomes 3, while
        // a mixed margin becomes 0 on every side.
        a.GripMargin = new Padding(a.GripMargin.All + 1);
    }

    /// <summary>
    /// While the button is pressed, the value behind colors.dyfx().aqvq() is replaced by
    /// colors.dygo().aqjb() for the base call and then restored; anything that reads it during the
    /// base call sees the replacement.
    /// </summary>
    protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs a)
    {
        var overflowButton = colors.dyfx().aqvq();
        var pressed = a.Item.Pressed;
        if (pressed)
        {
            colors.dyfx().aqvq(colors.dygo().aqjb());
        }

        base.OnRenderOverflowButtonBackground(a);
        // Pressed is read again, and the saved value is put back only if it is still true.
        pressed = a.Item.Pressed;
        if (pressed)
        {
            colors.dyfx().aqvq(overflowButton);
        }
    }

    protected override void OnRenderArrow(ToolStripArrowRenderEventArgs a)
    {
        // The arrow color follows the selection state, and is set before the base renderer draws
        // the arrow.
        a.ArrowColor = a.Item.Selected ? colors.dyfz().cyet() : colors.dyfx().aqvo();
        base.OnRenderArrow(a);
    }

    /// <summary>
    /// Draws the check as a filled square, then the recolored check image, then a one-pixel
    /// outline, each over the one before. The fill and check colors depend on selection.
    /// </summary>
    protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs a)
    {
        var color = ((ToolStripItemRenderEventArgs)a).Item.Selected ? colors.dyfz().cyeu() : colors.dyfx().aqvs();
        var color_ = ((ToolStripItemRenderEventArgs)a).Item.Selected ? colors.dyfz().cyev() : colors.dyfx().aqvt();
        var color_2 = colors.dyfx().aqvr();

        // The ImageAttributes, brush and pen are created on each call and disposed by the using
        // statements.
        using var imageAttributes = new ImageAttributes();
        var type = new ColorMap[1];
        type[0] = new ColorMap();
        // Only pixels of exactly this ARGB value in the check image are replaced with color; all
        // other pixels are drawn unchanged.
        type[0].OldColor = Color.FromArgb(255, 4, 2, 4);
        type[0].NewColor = color;
        imageAttributes.SetRemapTable(type);
        using (var solidBrush = new SolidBrush(color_))
        {
            ((ToolStripItemRenderEventArgs)a).Graphics.FillRectangle(solidBrush, a.ImageRectangle);
        }

        ((ToolStripItemRenderEventArgs)a).Graphics.DrawImage(a.Image, a.ImageRectangle, 0, 0, a.Image.Width,
            a.Image.Height, GraphicsUnit.Pixel, imageAttributes);
        using (var pen = new Pen(color_2))
        {
            ((ToolStripItemRenderEventArgs)a).Graphics.DrawRectangle(pen, a.ImageRectangle);
        }
    }

    /// <summary>
    /// A separator is two adjacent one-pixel lines, xve and then xvf one pixel to the right or
    /// below, drawn over the item's content rectangle; the base separator is never drawn.
    /// </summary>
    protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs a)
    {
        var contentRectangle = ((ToolStripItemRenderEventArgs)a).Item.ContentRectangle;
        bool vertical = a.Vertical;
        if (vertical)
        {
            using (var pen = new Pen(colors.dygb().xve()))
            {
                ((ToolStripItemRenderEventArgs)a).Graphics.DrawLine(pen, contentRectangle.X, contentRectangle.Y,
                    contentRectangle.X, contentRectangle.Y + contentRectangle.Height);
            }

            using (var pen2 = new Pen(colors.dygb().xvf()))
            {
                ((ToolStripItemRenderEventArgs)a).Graphics.DrawLine(pen2, contentRectangle.X + 1,
                    contentRectangle.Y, contentRectangle.X + 1, contentRectangle.Y + contentRectangle.Height);
            }
        }
        else
        {
            var num = contentRectangle.X;
            var num2 = contentRectangle.X + contentRectangle.Width;
            // In drop-down menus the line is inset by the menu's padding: content from 0 to 100
            // with padding 25 on the left and 2 on the right gives a line from 25 to 98.
            if (((ToolStripItemRenderEventArgs)a).ToolStrip is ToolStripDropDownMenu toolStripDropDownMenu)
            {
                num += toolStripDropDownMenu.Padding.Left;
                num2 -= toolStripDropDownMenu.Padding.Right;
            }

            using (var pen3 = new Pen(colors.dygb().xve()))
            {
                ((ToolStripItemRenderEventArgs)a).Graphics.DrawLine(pen3, num, contentRectangle.Y, num2,
                    contentRectangle.Y);
            }

            using (var pen4 = new Pen(colors.dygb().xvf()))
            {
                ((ToolStripItemRenderEventArgs)a).Graphics.DrawLine(pen4, num, contentRectangle.Y + 1, num2,
                    contentRectangle.Y + 1);
            }
        }
    }

    /// <summary>
    /// Picks a text color from the strip type and the item state, then draws the text itself
    /// instead of calling the base; every branch overwrites the Black default.
    /// </summary>
    protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs a)
    {
        var color = Color.Black;
        if (((ToolStripItemRenderEventArgs)a).ToolStrip is StatusStrip)
        {
            // Status strip text has one color when selected and another otherwise; the enabled
            // state is not checked here.
            var selected = ((ToolStripItemRenderEventArgs)a).Item.Selected;
            if (selected)
            {
                color = colors.dyfq().swv();
            }
            else
            {
                color = colors.dyfq().swy();
            }
        }
        else if (((ToolStripItemRenderEventArgs)a).ToolStrip is MenuStrip
            || ((ToolStripItemRenderEventArgs)a).ToolStrip is ToolStripDropDown)
        {
            // flag is true only for a checked ToolStripButton; a checked ToolStripMenuItem is not
            // a ToolStripButton, so it counts as unchecked.
            var flag =
                ((ToolStripItemRenderEventArgs)a).Item is ToolStripButton toolStripButton
                && toolStripButton.Checked;

            // The order of precedence is disabled, pressed button, selected checked button,
            // selected, checked, and finally the normal color.
            var enabled = ((ToolStripItemRenderEventArgs)a).Item.Enabled;
            if (!enabled)
            {
                color = colors.dyfy().dqkg();
            }
            else
            {
                var flag2 =
                    ((ToolStripItemRenderEventArgs)a).Item is ToolStripButton toolStripButton2
                    && toolStripButton2.Pressed;

                if (flag2)
                {
                    color = colors.dygg().cxlt();
                }
                else
                {
                    // For two bools, & gives the same result as && here.
                    flag2 = (((ToolStripItemRenderEventArgs)a).Item.Selected & flag);
                    if (flag2)
                    {
                        color = colors.dygd().bfph();
                    }
                    else
                    {
                        flag2 = ((ToolStripItemRenderEventArgs)a).Item.Selected;
                        if (flag2)
                        {
                            color = colors.dyga().yrl();
                        }
                        else
                        {
                            flag2 = flag;
                            if (flag2)
                            {
                                color = colors.dygc().bxby();
                            }
                            else
                            {
                                color = colors.dyfw().cldx();
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Other strips only tell enabled from disabled, using the same two colors as the menu
            // branch.
            var enabled = ((ToolStripItemRenderEventArgs)a).Item.Enabled;
            if (!enabled)
            {
                color = colors.dyfy().dqkg();
            }
            else
            {
                color = colors.dyfw().cldx();
            }
        }

        // TextRenderer draws with GDI, using the item's own font, text rectangle and format flags.
        TextRenderer.DrawText(((ToolStripItemRenderEventArgs)a).Graphics, a.Text, a.TextFont, a.TextRectangle, color,
            a.TextFormat);
    }
}
