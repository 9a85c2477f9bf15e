// Replaces the commercial 2D chart control of these namespaces; written from the project's own calls to it, with only
// the members the project uses. It keeps the settings it is given and draws its series plainly with GDI+.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace C1.Chart
{
    public enum Position { None, Left, Top, Bottom }
    public enum AnimationDirection { Up, Right }
    public enum AnimationType { None, FadeIn }
    public enum AnimationSettings { None }
    public enum Easing { Linear }
    public enum AxisGroupSeparator { None, Line }
    public enum AxisLabelAlignment { Auto, Center }
    public enum TimeUnits { None }
    public enum TickMark { None, Outside }
    public enum ChartType { Scatter }
    public enum ContentOptions { All, YValue }
    public enum LabelOverlapping { Clip, Spread }
    public enum LabelOverlappingOptions { All, NoHiding }
    public enum LabelPosition { Auto, Center }
    public enum Orientation { Auto, Horizontal }
    public enum LegendScrollBars { None, AsNeeded }
    public enum TextWrapping { None, PreferLetter }
    public enum ElementSizeType { Absolute, Pixels }

    /// <summary>Marker shapes; the renderer draws even values as circles and odd ones as squares.</summary>
    public enum SymbolMarker { Dot, Box }

    public class ElementSize
    {
        public ElementSizeType SizeType { get; set; }
        public double Value { get; set; }
    }
}

namespace C1.Win.Chart
{
    using C1.Chart;

    public class AnimationOptions
    {
        public AnimationDirection Direction { get; set; }
        public int Duration { get; set; }
        public Easing Easing { get; set; }
        public AnimationType Type { get; set; }
    }

    public class Axis
    {
        public bool AxisLine { get; set; }
        public FlexChart Chart { get; set; }
        public object DataSource { get; set; }
        public object GroupProvider { get; set; }
        public AxisGroupSeparator GroupSeparator { get; set; }
        public AxisLabelAlignment GroupTitleAlignment { get; set; }
        public int GroupVisibilityLevel { get; set; }
        public string PlotAreaName { get; set; }
        public Position Position { get; set; }
        public TimeUnits TimeUnit { get; set; }
        public string Title { get; set; }
        public bool MajorGrid { get; set; }
        public TickMark MajorTickMarks { get; set; }
        public bool Labels { get; set; } = true;
    }

    public class DataLabel
    {
        public int Angle { get; set; }
        public bool Border { get; set; }
        public bool ConnectingLine { get; set; }
        public string Content { get; set; }
        public ContentOptions ContentOptions { get; set; }
        public int MaxAutoLabels { get; set; }
        public int MaxLines { get; set; }
        public int MaxWidth { get; set; }
        public int Offset { get; set; }
        public LabelOverlapping Overlapping { get; set; }
        public LabelOverlappingOptions OverlappingOptions { get; set; }
        public LabelPosition Position { get; set; }
    }

    public class Legend
    {
        public int ItemMaxWidth { get; set; }
        public C1.Chart.Orientation Orientation { get; set; }
        public Position Position { get; set; }
        public bool Reversed { get; set; }
        public LegendScrollBars ScrollBars { get; set; }
        public TextWrapping TextWrapping { get; set; }
        public string Title { get; set; }
    }

    public class ChartOptions
    {
        public ElementSize ClusterSize { get; set; }
    }

    public class ChartStyle
    {
        public Color StrokeColor { get; set; }
        public float StrokeWidth { get; set; } = 1f;
    }

    public class ChartToolTip
    {
        public bool Active { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// One series: its points come from DataSource, a list of PointF or of objects with the properties named by
    /// BindingX and Binding. A DataSource that reports collection changes repaints the chart.
    /// </summary>
    public class Series
    {
        object dataSource;
        internal FlexChart chart;

        public string Name { get; set; }
        public string Binding { get; set; }
        public string BindingX { get; set; }
        public DataLabel DataLabel { get; set; }
        public int StackingGroup { get; set; }
        public ChartStyle Style { get; } = new ChartStyle();
        public string Tooltip { get; set; }
        public SymbolMarker SymbolMarker { get; set; }
        public int SymbolSize { get; set; } = 7;

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is INotifyCollectionChanged oldList) oldList.CollectionChanged -= Repaint;
                dataSource = value;
                if (dataSource is INotifyCollectionChanged newList) newList.CollectionChanged += Repaint;
                chart?.Changed();
            }
        }

        void Repaint(object sender, NotifyCollectionChangedEventArgs e) => chart?.Changed();

        internal PointF[] Points()
        {
            if (!(dataSource is IEnumerable items)) return new PointF[0];
            return items.Cast<object>().Select((item, i) => item is PointF p ? p : new PointF(
                BindingX == null ? i : Value(item, BindingX), Value(item, Binding))).ToArray();
        }

        static float Value(object item, string name) =>
            Convert.ToSingle(item.GetType().GetProperty(name)?.GetValue(item) ?? 0f, CultureInfo.InvariantCulture);
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly FlexChart chart;

        internal SeriesCollection(FlexChart chart) { this.chart = chart; }

        protected override void InsertItem(int index, Series item) { item.chart = chart; base.InsertItem(index, item); chart.Changed(); }
        protected override void SetItem(int index, Series item) { item.chart = chart; base.SetItem(index, item); chart.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); chart.Changed(); }
        protected override void ClearItems() { base.ClearItems(); chart.Changed(); }
    }

    /// <summary>
    /// Draws each series' points as markers in a plot area scaled to the data, with axis labels, titles, Y grid lines
    /// and a legend row; DataToPoint and PointToData convert with the same scale.
    /// </summary>
    public class FlexChart : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkOrchid, Color.Goldenrod, Color.Teal, Color.Crimson, Color.SaddleBrown };
        int version;
        object scaleKey;
        RectangleF scalePlot, scaleRange;

        public FlexChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            Series = new SeriesCollection(this);
        }

        public AnimationOptions AnimationLoad { get; } = new AnimationOptions();
        public AnimationOptions AnimationUpdate { get; } = new AnimationOptions();
        public AnimationSettings AnimationSettings { get; set; }
        public Axis AxisX { get; } = new Axis { AxisLine = true };
        public Axis AxisY { get; } = new Axis { MajorGrid = true };
        public ChartType ChartType { get; set; }
        public DataLabel DataLabel { get; } = new DataLabel();
        public Legend Legend { get; } = new Legend();
        public ChartOptions Options { get; } = new ChartOptions();
        public Padding PlotMargin { get; set; }
        public Series SelectedSeries { get; set; }
        public ChartStyle SelectionStyle { get; } = new ChartStyle();
        public SeriesCollection Series { get; }
        public ChartToolTip ToolTip { get; } = new ChartToolTip();

        public void BeginInit() { }
        public void EndInit() => Invalidate();

        public PointF DataToPoint(PointF data)
        {
            Scale(out RectangleF plot, out RectangleF range);
            return new PointF(plot.Left + (data.X - range.Left) / range.Width * plot.Width, plot.Bottom - (data.Y - range.Top) / range.Height * plot.Height);
        }

        public PointF PointToData(Point point)
        {
            Scale(out RectangleF plot, out RectangleF range);
            return new PointF(range.Left + (point.X - plot.Left) / plot.Width * range.Width, range.Top + (plot.Bottom - point.Y) / plot.Height * range.Height);
        }

        internal void Changed()
        {
            version++;
            Invalidate();
        }

        /// <summary>
        /// The plot area in pixels and the data range it shows (Y padded by a twentieth each side); kept until the
        /// data, the size or the layout settings change.
        /// </summary>
        void Scale(out RectangleF plot, out RectangleF range)
        {
            var key = (version, ClientSize, Font, Legend.Position, AxisX.Position, AxisY.Title != null, Series.Count(s => s.Name != null));
            if (key.Equals(scaleKey))
            {
                plot = scalePlot;
                range = scaleRange;
                return;
            }
            scaleKey = key;
            PointF[] points = Series.SelectMany(s => s.Points()).ToArray();
            float x0 = points.Length > 0 ? points.Min(p => p.X) : 0, x1 = points.Length > 0 ? points.Max(p => p.X) : 1;
            float y0 = points.Length > 0 ? points.Min(p => p.Y) : 0, y1 = points.Length > 0 ? points.Max(p => p.Y) : 1;
            if (x1 <= x0) { x0 -= 1; x1 += 1; }
            if (y1 <= y0) { y0 -= 1; y1 += 1; }
            float pad = (y1 - y0) / 20;
            range = new RectangleF(x0, y0 - pad, x1 - x0, y1 - y0 + 2 * pad);
            int legend = Series.Any(s => s.Name != null) ? Font.Height + 6 : 0, line = Font.Height + 4;
            float top = 10 + (Legend.Position == Position.Top ? legend : 0) + (AxisX.Position == Position.Top ? line * 2 : 0);
            float bottom = 10 + (Legend.Position == Position.Top ? 0 : legend) + (AxisX.Position == Position.Top ? 0 : line * 2);
            float left = 20 + (AxisY.Title != null ? line : 0) + TextRenderer.MeasureText(Label(y1, y1 - y0), Font).Width;
            plot = scalePlot = new RectangleF(left, top, Math.Max(1, ClientSize.Width - left - 15), Math.Max(1, ClientSize.Height - top - bottom));
            scaleRange = range;
        }

        static string Label(double value, double span) => value.ToString(span < 10 ? "G4" : "N0", CultureInfo.CurrentCulture);

        static double Step(double span)
        {
            double raw = span / 5, unit = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            return unit * (raw / unit < 1.5 ? 1 : raw / unit < 3.5 ? 2 : raw / unit < 7.5 ? 5 : 10);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Scale(out RectangleF plot, out RectangleF range);
            using (var text = new SolidBrush(ForeColor))
            using (var grid = new Pen(Color.Gainsboro))
            using (var axis = new Pen(ForeColor))
            {
                double step = Step(range.Height);
                for (double v = Math.Ceiling(range.Top / step) * step; v <= range.Bottom; v += step)
                {
                    float y = DataToPoint(new PointF(range.Left, (float)v)).Y;
                    if (AxisY.MajorGrid) g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    string label = Label(v, range.Height);
                    g.DrawString(label, Font, text, plot.Left - 4 - g.MeasureString(label, Font).Width, y - Font.Height / 2f);
                }
                bool top = AxisX.Position == Position.Top;
                float edge = top ? plot.Top : plot.Bottom;
                step = Step(range.Width);
                for (double v = Math.Ceiling(range.Left / step) * step; v <= range.Right && AxisX.Labels; v += step)
                {
                    float x = DataToPoint(new PointF((float)v, range.Top)).X;
                    string label = Label(v, range.Width);
                    g.DrawString(label, Font, text, x - g.MeasureString(label, Font).Width / 2, top ? edge - Font.Height - 2 : edge + 2);
                }
                if (AxisX.AxisLine) g.DrawLine(axis, plot.Left, edge, plot.Right, edge);
                if (AxisY.AxisLine) g.DrawLine(axis, plot.Left, plot.Top, plot.Left, plot.Bottom);
                if (AxisX.Title != null)
                {
                    SizeF size = g.MeasureString(AxisX.Title, Font);
                    g.DrawString(AxisX.Title, Font, text, plot.Left + (plot.Width - size.Width) / 2, top ? edge - 2 * Font.Height - 6 : edge + Font.Height + 6);
                }
                if (AxisY.Title != null)
                {
                    SizeF size = g.MeasureString(AxisY.Title, Font);
                    g.TranslateTransform(2, plot.Top + (plot.Height + size.Width) / 2);
                    g.RotateTransform(-90);
                    g.DrawString(AxisY.Title, Font, text, 0, 0);
                    g.ResetTransform();
                }
                float legendX = plot.Left, legendY = Legend.Position == Position.Top ? 4 : ClientSize.Height - Font.Height - 4;
                for (int i = 0; i < Series.Count; i++)
                {
                    Series series = Series[i];
                    Color color = series.Style.StrokeColor.IsEmpty ? Palette[i % Palette.Length] : series.Style.StrokeColor;
                    using (var brush = new SolidBrush(color))
                    {
                        foreach (PointF p in series.Points()) Marker(g, brush, DataToPoint(p), series);
                        if (series.Name == null) continue;
                        Marker(g, brush, new PointF(legendX + 5, legendY + Font.Height / 2f), series);
                        g.DrawString(series.Name, Font, text, legendX + 12, legendY);
                        legendX += 24 + g.MeasureString(series.Name, Font).Width;
                    }
                }
            }
            base.OnPaint(e);
        }

        static void Marker(Graphics g, Brush brush, PointF p, Series series)
        {
            float size = series.SymbolSize, half = size / 2;
            if ((int)series.SymbolMarker % 2 == 1) g.FillRectangle(brush, p.X - half, p.Y - half, size, size);
            else g.FillEllipse(brush, p.X - half, p.Y - half, size, size);
        }
    }
}
