using System.Drawing;
using System.Drawing.Drawing2D;

internal sealed partial class ThemedToolStripRenderer
{
    /// <summary>
    /// Whether highlighted menu strip items get a light sheen over their upper half.
    /// </summary>
    internal bool coxl()
    {
        return stateFlag;
    }

    internal void coxl(bool value)
    {
        stateFlag = value;
    }

    /// <summary>
    /// Fills a highlight from the begin to the end colour and outlines it; an empty end colour
    /// gives a flat fill.
    /// </summary>
    private static void coxl(Graphics graphics, Rectangle rectangle, Color begin, Color end, Color border, bool sheen)
    {
        Fill(graphics, rectangle, begin, end.IsEmpty ? begin : end);
        Finish(graphics, rectangle, border, sheen);
    }

    /// <summary>
    /// Fills the upper half from the begin to the middle colour and the lower half from the middle
    /// to the end colour, then outlines it.
    /// </summary>
    private static void coxl(Graphics graphics, Rectangle rectangle, Color begin, Color middle, Color end, Color border, bool sheen)
    {
        var upper = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height / 2);
        Fill(graphics, upper, begin, middle);
        Fill(graphics, new Rectangle(rectangle.X, upper.Bottom, rectangle.Width, rectangle.Height - upper.Height), middle, end);
        Finish(graphics, rectangle, border, sheen);
    }

    private static void Fill(Graphics graphics, Rectangle rectangle, Color from, Color to)
    {
        if (rectangle.Width <= 0 || rectangle.Height <= 0)
        {
            return;
        }

        using (Brush brush = from == to
            ? new SolidBrush(from)
            : (Brush)new LinearGradientBrush(rectangle, from, to, LinearGradientMode.Vertical))
        {
            graphics.FillRectangle(brush, rectangle);
        }
    }

    /// <summary>Lays the sheen over the upper half and draws the border; an empty border colour draws none.</summary>
    private static void Finish(Graphics graphics, Rectangle rectangle, Color border, bool sheen)
    {
        if (sheen && rectangle.Width > 0 && rectangle.Height > 1)
        {
            using (var brush = new SolidBrush(Color.FromArgb(80, Color.White)))
            {
                graphics.FillRectangle(brush, rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height / 2);
            }
        }

        if (!border.IsEmpty)
        {
            using (var pen = new Pen(border))
            {
                graphics.DrawRectangle(pen, rectangle);
            }
        }
    }
}
