// Replaces the commercial 3D and classic chart controls of these namespaces; written from the project's own calls to
// them, with only the members the project uses. The 3D chart keeps its settings and data and draws the surface
// plainly with GDI+.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    /// <summary>The project only creates, places and repaints this chart.</summary>
    public class C1Chart : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace C1.Win.C1Chart3D
{
    public enum FormatEnum { FloatingPoint }

    public class Chart3DStyle
    {
        public Color BackColor { get; set; } = SystemColors.Window;
    }

    /// <summary>RotationX tilts the surface towards the viewer (90 looks from above), RotationZ turns it about its vertical axis.</summary>
    public class Chart3DView
    {
        public Color BackColor { get; set; } = SystemColors.Window;
        public Color ForeColor { get; set; } = SystemColors.WindowText;
        public float RotationX { get; set; } = 30f;
        public float RotationZ { get; set; } = 30f;
        public float ViewportScale { get; set; } = 1f;
        public float ViewportHorizontalShift { get; set; }
        public float ViewportVerticalShift { get; set; }
    }

    /// <summary>Min and Max follow the data: X the row values, Y the column values, Z the grid values.</summary>
    public class Chart3DAxis
    {
        readonly Func<IEnumerable<double>> values;

        internal Chart3DAxis(Func<IEnumerable<double>> values) { this.values = values; }

        public string Title { get; set; }
        public FormatEnum AnnoFormat { get; set; }
        public string AnnoFormatString { get; set; }
        public double Min => values().DefaultIfEmpty(0).Min();
        public double Max => values().DefaultIfEmpty(1).Max();
    }

    public class Chart3DArea
    {
        internal Chart3DArea(Chart3DData data)
        {
            AxisX = new Chart3DAxis(() => data.Set?.X ?? new double[0]);
            AxisY = new Chart3DAxis(() => data.Set?.Y ?? new double[0]);
            AxisZ = new Chart3DAxis(() => Cells(data.Set?.Z ?? new double[0, 0]));
        }

        static IEnumerable<double> Cells(double[,] values)
        {
            foreach (double value in values) yield return value;
        }

        public Chart3DStyle Style { get; } = new Chart3DStyle { BackColor = SystemColors.Control };
        public Chart3DView View { get; } = new Chart3DView();
        public Chart3DAxis AxisX { get; }
        public Chart3DAxis AxisY { get; }
        public Chart3DAxis AxisZ { get; }
    }

    public class Chart3DLegend
    {
        public Chart3DStyle Style { get; } = new Chart3DStyle();
    }

    /// <summary>An irregular grid: values Z[i, j] at X[i], Y[j]. Writing a value repaints the chart that shows it.</summary>
    public class Chart3DDataSetIrGrid
    {
        internal readonly double[] X, Y;
        internal readonly double[,] Z;
        internal Control chart;

        public Chart3DDataSetIrGrid(double[] x, double[] y, double[,] z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double this[int i, int j]
        {
            get => Z[i, j];
            set { Z[i, j] = value; chart?.Invalidate(); }
        }
    }

    public class Chart3DData
    {
        readonly C1Chart3D chart;
        Chart3DDataSetIrGrid set;

        internal Chart3DData(C1Chart3D chart) { this.chart = chart; }

        public Chart3DDataSetIrGrid Set
        {
            get => set;
            set { set = value; if (value != null) value.chart = chart; chart.Invalidate(); }
        }

        public Chart3DDataSetIrGrid SetIrGrid => set;

        /// <summary>The grid node drawn nearest to (x, y), within 20 pixels.</summary>
        public bool CoordToDataIndex(int x, int y, ref int i, ref int j)
        {
            if (!Nearest(x, y, out int ni, out int nj)) return false;
            i = ni;
            j = nj;
            return true;
        }

        public bool CoordToDataCoord(int x, int y, ref float dataX, ref float dataY, ref float dataZ)
        {
            if (!Nearest(x, y, out int i, out int j)) return false;
            dataX = (float)set.X[i];
            dataY = (float)set.Y[j];
            dataZ = (float)set.Z[i, j];
            return true;
        }

        public void DataCoordToCoord(double dataX, double dataY, double dataZ, ref int x, ref int y)
        {
            PointF p = chart.Project(dataX, dataY, dataZ, out _);
            x = (int)Math.Round(p.X);
            y = (int)Math.Round(p.Y);
        }

        bool Nearest(int x, int y, out int ni, out int nj)
        {
            ni = nj = -1;
            double best = 20 * 20;
            for (int i = 0; set != null && i < set.X.Length; i++)
            {
                for (int j = 0; j < set.Y.Length; j++)
                {
                    PointF p = chart.Project(set.X[i], set.Y[j], set.Z[i, j], out _);
                    double d = (p.X - x) * (p.X - x) + (p.Y - y) * (p.Y - y);
                    if (d <= best) { best = d; ni = i; nj = j; }
                }
            }
            return ni >= 0;
        }
    }

    public class Chart3DGroup
    {
        internal Chart3DGroup(C1Chart3D chart) { ChartData = new Chart3DData(chart); }

        public Chart3DData ChartData { get; }
    }

    /// <summary>
    /// Draws the first group's grid as a shaded surface (low values blue, high red) inside a box whose edges carry
    /// the axis titles and ranges.
    /// </summary>
    public class C1Chart3D : Control, ISupportInitialize
    {
        public C1Chart3D()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ChartGroups = new[] { new Chart3DGroup(this) };
            ChartArea = new Chart3DArea(ChartGroups[0].ChartData);
        }

        public Chart3DArea ChartArea { get; }
        public Chart3DLegend Legend { get; } = new Chart3DLegend();
        public IReadOnlyList<Chart3DGroup> ChartGroups { get; }
        public string PropBag { get; set; }

        public void BeginInit() { }
        public void EndInit() => Invalidate();

        /// <summary>Screen position of a data point; depth grows away from the viewer.</summary>
        internal PointF Project(double x, double y, double z, out double depth)
        {
            Chart3DView view = ChartArea.View;
            double u = Unit(x, ChartArea.AxisX), v = Unit(y, ChartArea.AxisY), w = Unit(z, ChartArea.AxisZ);
            double turn = view.RotationZ * Math.PI / 180, tilt = view.RotationX * Math.PI / 180;
            double across = u * Math.Cos(turn) - v * Math.Sin(turn), along = u * Math.Sin(turn) + v * Math.Cos(turn);
            depth = along * Math.Cos(tilt) - w * Math.Sin(tilt);
            double up = w * Math.Cos(tilt) + along * Math.Sin(tilt);
            float width = ClientSize.Width, height = ClientSize.Height, size = 0.6f * Math.Min(width, height), scale = view.ViewportScale;
            return new PointF(
                (float)(scale * (width / 2 + across * size - view.ViewportHorizontalShift * width)),
                (float)(scale * (height / 2 - up * size + view.ViewportVerticalShift * height)));
        }

        static double Unit(double value, Chart3DAxis axis)
        {
            double min = axis.Min, max = axis.Max;
            return max > min ? (value - min) / (max - min) - 0.5 : 0;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(ChartArea.Style.BackColor);
            using (var back = new SolidBrush(ChartArea.View.BackColor)) g.FillRectangle(back, Rectangle.Inflate(ClientRectangle, -4, -4));
            Chart3DDataSetIrGrid data = ChartGroups[0].ChartData.Set;
            using (var pen = new Pen(ChartArea.View.ForeColor))
            using (var text = new SolidBrush(ChartArea.View.ForeColor))
            {
                Chart3DAxis ax = ChartArea.AxisX, ay = ChartArea.AxisY, az = ChartArea.AxisZ;
                if (data != null)
                {
                    // Each quad of neighbouring nodes, painted from the back to the front.
                    var quads = new List<Tuple<double, double, PointF[]>>();
                    for (int i = 0; i + 1 < data.X.Length; i++)
                    {
                        for (int j = 0; j + 1 < data.Y.Length; j++)
                        {
                            var corners = new[] { Tuple.Create(i, j), Tuple.Create(i + 1, j), Tuple.Create(i + 1, j + 1), Tuple.Create(i, j + 1) };
                            double depth = 0, level = 0;
                            PointF[] points = corners.Select(c =>
                            {
                                PointF p = Project(data.X[c.Item1], data.Y[c.Item2], data.Z[c.Item1, c.Item2], out double d);
                                depth += d / 4;
                                level += (Unit(data.Z[c.Item1, c.Item2], az) + 0.5) / 4;
                                return p;
                            }).ToArray();
                            quads.Add(Tuple.Create(depth, level, points));
                        }
                    }
                    foreach (var quad in quads.OrderByDescending(q => q.Item1))
                    {
                        int hot = (int)(255 * Math.Max(0, Math.Min(1, quad.Item2)));
                        using (var fill = new SolidBrush(Color.FromArgb(hot, 96, 255 - hot))) g.FillPolygon(fill, quad.Item3);
                        g.DrawPolygon(pen, quad.Item3);
                    }
                }
                double x0 = ax.Min, x1 = ax.Max, y0 = ay.Min, y1 = ay.Max, z0 = az.Min, z1 = az.Max;
                PointF origin = Project(x0, y0, z0, out _);
                Edge(g, pen, text, ax, origin, Project(x1, y0, z0, out _), x0, x1);
                Edge(g, pen, text, ay, origin, Project(x0, y1, z0, out _), y0, y1);
                Edge(g, pen, text, az, origin, Project(x0, y0, z1, out _), z0, z1);
            }
            base.OnPaint(e);
        }

        // An axis edge, labelled at its far end with the title and the range.
        void Edge(Graphics g, Pen pen, Brush text, Chart3DAxis axis, PointF from, PointF to, double min, double max)
        {
            g.DrawLine(pen, from, to);
            string format = axis.AnnoFormatString ?? "G4";
            string range = min.ToString(format, CultureInfo.CurrentCulture) + " .. " + max.ToString(format, CultureInfo.CurrentCulture);
            g.DrawString(axis.Title == null ? range : axis.Title + " (" + range + ")", Font, text, to);
        }
    }
}
