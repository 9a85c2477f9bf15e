internal partial class StatusBorderControl : System.Windows.Forms.UserControl
{
    private System.Action<EntryRecord, DescriptorSet> entryChanged;
    /// <summary>
    /// The public constructor guarantees this is non-null; its dirw, gard and dirx members decide
    /// the colors that OnPaintBackground picks.
    /// </summary>
    protected readonly EntryRecord model;
    protected readonly DescriptorSet primaryStyle;
    /// <summary>
    /// May be null, in which case matchesRule is false and painting never takes the matchesRule
    /// branch.
    /// </summary>
    protected readonly DescriptorSet secondaryStyle;
    protected ViewMode stateKind;
    private static System.Drawing.Font captionFont;
    private bool isHovered;
    /// <summary>
    /// Computed once in the constructor, so it does not follow later changes to the entry or to
    /// secondaryStyle.
    /// </summary>
    protected readonly bool matchesRule;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The public constructor chains here, so bcic runs and the mouse enter and leave handlers are
    /// attached before any model fields are assigned.
    /// </summary>
    protected StatusBorderControl()
    {
        bcic();
        base.MouseEnter += new System.EventHandler(this.bchy);
        base.MouseLeave += new System.EventHandler(bchz);
    }
    public StatusBorderControl(EntryRecord entry, DescriptorSet style, ViewMode kind, DescriptorSet secondary)
        : this()
    {
        // Only entry and style are required; kind and secondary are stored as given, and secondary
        // may be null.
        if (entry == null || style == null)
        {
            throw new System.ArgumentNullException();
        }
        model = entry;
        primaryStyle = style;
        secondaryStyle = secondary;
        stateKind = kind;
        // The && short-circuits, so algf is never called when no secondary style was supplied.
        matchesRule = secondaryStyle != null && secondaryStyle.algf(entry.dirw);
    }
    /// <summary>
    /// Static readonly fields are initialised once per type, so IsDarkModeEnabled is read a single
    /// time and later theme changes do not recolor existing pens or fills.
    /// </summary>
    private static readonly System.Drawing.Pen keyPen = new(System.Drawing.Color.DeepPink, 1.5f);
    private static readonly System.Drawing.Pen inputPen = new(System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(130, 140, 220) : System.Drawing.Color.FromArgb(106, 112, 183), 1.5f);
    private static readonly System.Drawing.Pen inputHoverPen = new(System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(160, 170, 240) : System.Drawing.Color.FromArgb(86, 92, 163), 1.5f);
    private static readonly System.Drawing.Color inputFill = System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(55, 66, 140) : System.Drawing.Color.FromArgb(174, 184, 240);
    private static readonly System.Drawing.Color inputHoverFill = System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(70, 83, 165) : System.Drawing.Color.FromArgb(211, 220, 255);
    private static readonly System.Drawing.Pen alertPen = new(System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(215, 125, 125) : System.Drawing.Color.FromArgb(189, 115, 114), 1.5f);
    private static readonly System.Drawing.Pen alertHoverPen = new(System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(235, 150, 150) : System.Drawing.Color.FromArgb(209, 135, 134), 1.5f);
    private static readonly System.Drawing.Color alertFill = System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(135, 52, 60) : System.Drawing.Color.FromArgb(255, 193, 197);
    private static readonly System.Drawing.Color alertHoverFill = System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(160, 66, 75) : System.Drawing.Color.FromArgb(255, 211, 216);
    private static readonly System.Drawing.Pen greenPen = new(System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(115, 200, 135) : System.Drawing.Color.FromArgb(106, 183, 126), 1.5f);
    private static readonly System.Drawing.Color greenFill = System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(45, 115, 65) : System.Drawing.Color.FromArgb(174, 240, 186);
    private static readonly System.Drawing.Color greenHoverFill = System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(56, 138, 79) : System.Drawing.Color.FromArgb(211, 255, 217);
    private static readonly System.Drawing.Pen elementPen = new(System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(160, 160, 160) : System.Drawing.Color.FromArgb(144, 144, 144), 1.5f);
    private static readonly System.Drawing.Color elementFill = System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(85, 85, 85) : System.Drawing.Color.FromArgb(207, 207, 207);
    private static readonly System.Drawing.Color elementHoverFill = System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(105, 105, 105) : System.Drawing.Color.FromArgb(233, 233, 233);
    /// <summary>
    /// Wider than the 1.5f pens, so the active outline stands out from every other border.
    /// </summary>
    private static readonly System.Drawing.Pen activePen = new(System.Windows.Forms.Application.IsDarkModeEnabled ? System.Drawing.Color.FromArgb(230, 230, 230) : System.Drawing.Color.Black, 2f);
    /// <summary>
    /// Shared by every paint; it must keep four entries to match the four colors built in
    /// OnPaintBackground, beginning at 0 and ending at 1.
    /// </summary>
    private static readonly float[] blendPositions = new float[] { 0f, 0.4f, 0.6f, 1f };
    protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
    {
        base.OnPaintBackground(e);
        // A zero-height client area cannot form the vertical gradient brush below, so painting
        // stops after the base background.
        if (ClientRectangle.Height == 0)
        {
            return;
        }
        System.Drawing.Color topColor;
        System.Drawing.Color bottomColor;
        System.Drawing.Pen borderPen;
        // Either the pointer being over the control or gafw() returning true selects the hover
        // fills.
        bool highlighted = ClientRectangle.Contains(PointToClient(System.Windows.Forms.Control.MousePosition)) || gafw();
        // Priority runs matchesRule first, then stateKind, then gard; the gafw check after the
        // chain can still replace whichever pen was chosen.
        if (matchesRule)
        {
            // Within matchesRule, only this device model uses green, alert or input colors; every
            // other model gets the neutral element colors.
            if (Form_Program.Device_Model == skx.CZYV2000)
            {
                if (EntryRecord.__un0s(model.dirw))
                {
                    // Example: matchesRule true, device CZYV2000, __un0s true, gard true, not
                    // hovered gives a green border, greenFill on top and alertFill at the bottom,
                    // a two-tone body.
                    if (model.gard)
                    {
                        borderPen = greenPen;
                        if (highlighted)
                        {
                            topColor = greenHoverFill;
                            bottomColor = alertHoverFill;
                        }
                        else
                        {
                            topColor = greenFill;
                            bottomColor = alertFill;
                        }
                    }
                    else
                    {
                        borderPen = greenPen;
                        if (highlighted)
                        {
                            topColor = greenHoverFill;
                            bottomColor = greenHoverFill;
                        }
                        else
                        {
                            topColor = greenFill;
                            bottomColor = greenFill;
                        }
                    }
                }
                else if (model.gard)
                {
                    borderPen = alertPen;
                    if (highlighted)
                    {
                        topColor = alertHoverFill;
                        bottomColor = alertHoverFill;
                    }
                    else
                    {
                        topColor = alertFill;
                        bottomColor = alertFill;
                    }
                }
                else
                {
                    borderPen = inputPen;
                    if (highlighted)
                    {
                        topColor = inputHoverFill;
                        bottomColor = inputHoverFill;
                    }
                    else
                    {
                        topColor = inputFill;
                        bottomColor = inputFill;
                    }
                }
            }
            else if (model.gard)
            {
                // Here gard gives a neutral top with an alert-colored bottom, while the border
                // stays neutral.
                borderPen = elementPen;
                if (highlighted)
                {
                    topColor = elementHoverFill;
                    bottomColor = alertHoverFill;
                }
                else
                {
                    topColor = elementFill;
                    bottomColor = alertFill;
                }
            }
            else
            {
                borderPen = elementPen;
                if (highlighted)
                {
                    topColor = elementHoverFill;
                    bottomColor = elementHoverFill;
                }
                else
                {
                    topColor = elementFill;
                    bottomColor = elementFill;
                }
            }
        }
        else if (stateKind != ViewMode.CZYV600)
        {
            // Reached when matchesRule is false and stateKind is not CZYV600; the colors match the
            // non-device matchesRule branch.
            if (model.gard)
            {
                borderPen = elementPen;
                if (highlighted)
                {
                    topColor = elementHoverFill;
                    bottomColor = alertHoverFill;
                }
                else
                {
                    topColor = elementFill;
                    bottomColor = alertFill;
                }
            }
            else
            {
                borderPen = elementPen;
                if (highlighted)
                {
                    topColor = elementHoverFill;
                    bottomColor = elementHoverFill;
                }
                else
                {
                    topColor = elementFill;
                    bottomColor = elementFill;
                }
            }
        }
        else if (model.gard)
        {
            // Reached when matchesRule is false and stateKind is CZYV600; only in this branch and
            // the next does hovering also swap the border pen.
            if (highlighted)
            {
                topColor = alertHoverFill;
                bottomColor = alertHoverFill;
                borderPen = alertHoverPen;
            }
            else
            {
                topColor = alertFill;
                bottomColor = alertFill;
                borderPen = alertPen;
            }
        }
        else
        {
            if (highlighted)
            {
                topColor = inputHoverFill;
                bottomColor = inputHoverFill;
                borderPen = inputHoverPen;
            }
            else
            {
                topColor = inputFill;
                bottomColor = inputFill;
                borderPen = inputPen;
            }
            // Overrides the input border with keyPen when the entry's dirx is Oim and the settings
            // call returns true; gafw below still takes precedence.
            if (model != null && model.dirx == LabeledValue2.FormatKind.Oim && UserSettings.bmbd().bmax.__na4e09c5763e577dd865a1af7())
            {
                borderPen = keyPen;
            }
        }
        // Applied last, so activePen replaces whatever border any branch chose.
        if (gafw())
        {
            borderPen = activePen;
        }
        // Each corner box is 5 by 5 and must end on the last pixel; for Width 100, right is 94, so
        // the box spans columns 94 through 98 inside the 0 to 99 client area.
        int right = System.Convert.ToInt32((base.Width - 5 - 1));
        int bottom = System.Convert.ToInt32((base.Height - 5 - 1));
        System.Drawing.Rectangle topLeft = new System.Drawing.Rectangle(0, 0, 5, 5);
        System.Drawing.Rectangle topRight = new System.Drawing.Rectangle(right, 0, 5, 5);
        System.Drawing.Rectangle bottomLeft = new System.Drawing.Rectangle(0, bottom, 5, 5);
        System.Drawing.Rectangle bottomRight = new System.Drawing.Rectangle(right, bottom, 5, 5);
        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
        {
            // Arcs go clockwise from the top-left at 180, 270, 360 and 90 degrees, each sweeping
            // 90, and CloseAllFigures joins them with straight edges into a rounded rectangle.
            path.AddArc(topLeft, 180f, 90f);
            path.AddArc(topRight, 270f, 90f);
            path.AddArc(bottomRight, 360f, 90f);
            path.AddArc(bottomLeft, 90f, 90f);
            path.CloseAllFigures();
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The two white colors are placeholders; the InterpolationColors set below fully
            // replace them.
            using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(base.ClientRectangle, System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            {
                System.Drawing.Drawing2D.ColorBlend blend = new System.Drawing.Drawing2D.ColorBlend();
                // topColor holds from 0 to 40 percent of the height and bottomColor from 60
                // percent down, with the bchy overload producing the inner stops; for Height 50
                // the transition runs between roughly 20 and 30 pixels.
                blend.Colors = new System.Drawing.Color[] { topColor, bchy(topColor), bchy(bottomColor), bottomColor };
                blend.Positions = blendPositions;
                brush.InterpolationColors = blend;
                e.Graphics.FillPath(brush, path);
            }
            // Drawn after the fill so the border stroke sits on top of the gradient edge.
            e.Graphics.DrawPath(borderPen, path);
        }
    }
    /// <summary>
    /// Disposes only designer components; the static pens are shared across instances and are not
    /// released here.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
