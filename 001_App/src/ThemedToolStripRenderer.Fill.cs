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
    /// Fills a highlight from begin to end colour and outlines it; an empty end colour gives a
    /// flat fill.
    /// </summary>
    private static void coxl(Graphics graphics, Rectangle rectangle, Color begin, Color end, Color border, bool sheen)
    {
        coxl(graphics, rectangle, begin, end.IsEmpty ? begin : end, end.IsEmpty ? begin : end, border, sheen);
    }

    /// <summary>
    /// Fills the upper half from begin to middle colour and the lower half from middle to end
    /// colour, then draws the border; an empty border colour draws none.
    /// </summary>
    private static void coxl(Graphics graphics, Rectangle rectangle, Color begin, Color middle, Color end, Color border, bool sheen)
    {
        if (rectangle.Width <= 0 || rectangle.Height <= 0)
        {
            return;
        }

        var upper = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height / 2);
        var lower = new Rectangle(rectangle.X, upper.Bottom, rectangle.Width, rectangle.Height - upper.Height);
        if (begin == middle && middle == end)
        {
            using (var brush = new SolidBrush(begin))
            {
                graphics.FillRectangle(brush, rectangle);
            }
        }
        else
        {
            Fill(graphics, upper, begin, middle);
            Fill(graphics, lower, middle, end);
        }

        if (sheen && upper.Height > 0)
        {
            using (var brush = new SolidBrush(Color.FromArgb(80, Color.White)))
            {
                graphics.FillRectangle(brush, upper);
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

    private static void Fill(Graphics graphics, Rectangle rectangle, Color from, Color to)
    {
        if (rectangle.Height <= 0)
        {
            return;
        }

        using (var brush = new LinearGradientBrush(rectangle, from, to, LinearGradientMode.Vertical))
        {
            graphics.FillRectangle(brush, rectangle);
        }
    }
}
