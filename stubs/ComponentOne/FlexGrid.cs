// Replaces the commercial grid control of this namespace; written from the project's own calls to it, with only
// the members the project uses. A plain WinForms control that keeps its cells, paints them itself and edits them.
// ComponentOne.csproj compiles this file a second time with the namespace C1.Win.C1FlexGrid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace C1.Win.FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, Fixed3D, Light3D }
}

namespace C1.Win.FlexGrid
{
    public enum AllowDraggingEnum { None }
    public enum AllowResizingEnum { None }
    public enum AllowSortingEnum { None }
    public enum ShowSortPositionEnum { None }
    public enum ColumnPickerSearchMode { None }
    public enum KeyActionEnum { MoveDown, MoveAcross }
    public enum FocusRectEnum { Light, Solid }
    public enum HighLightEnum { Always, WithFocus }
    public enum SelectionModeEnum { Default, Row }
    public enum TextAlignEnum { General, CenterCenter }
    public enum BorderStyleEnum { None, Double }

    [Flags]
    public enum PrintGridFlags { None = 0, FitToPage = 1, FitToPageWidth = 2, ExtendLastCol = 4, ShowPreviewDialog = 8, ShowPrintDialog = 16, ShowPageSetupDialog = 32 }

    public struct CellRange
    {
        public int r1, c1, r2, c2;
        public bool IsSingleCell => r1 == r2 && c1 == c2;
    }

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class RangeEventArgs : EventArgs { }

    public delegate void RangeEventHandler(object sender, RangeEventArgs e);

    public class CellBorder
    {
        public Color Color { get; set; }
        public BorderStyleEnum Style { get; set; }
        public int Width { get; set; } = 1;
    }

    /// <summary>Unset colours (Color.Empty) fall back to the grid's Normal or Fixed style.</summary>
    public class CellStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Margins Margins { get; set; }
        public CellBorder Border { get; } = new CellBorder();
    }

    public class CellStyleCollection
    {
        readonly Dictionary<string, CellStyle> styles = new Dictionary<string, CellStyle>();

        internal CellStyleCollection()
        {
            Normal = new CellStyle { BackColor = SystemColors.Window, ForeColor = SystemColors.WindowText, Margins = new Margins(2, 2, 1, 1) };
            Fixed = new CellStyle { BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText };
            Highlight = new CellStyle { BackColor = SystemColors.Highlight, ForeColor = SystemColors.HighlightText };
        }

        public CellStyle Normal { get; }
        public CellStyle Fixed { get; }
        public CellStyle Highlight { get; }
        public CellStyle this[string name] => styles[name];
        public bool Contains(string name) => styles.ContainsKey(name);
        public CellStyle Add(string name) => styles[name] = new CellStyle();
    }

    public class ColumnPickerInfo
    {
        public ColumnPickerSearchMode SearchMode { get; set; }
        public bool ShowColumnMenuItem { get; set; }
        public bool ShowToolButton { get; set; }
    }

    /// <summary>What rows and columns share; every change repaints the grid.</summary>
    public abstract class RowCol
    {
        internal readonly C1FlexGrid grid;
        internal int size = -1;
        string format;
        TextAlignEnum textAlign;
        bool allowEditing = true, visible = true;
        CellStyle style;

        internal RowCol(C1FlexGrid grid) { this.grid = grid; }

        public string Format { get => format; set { format = value; grid.Changed(); } }
        public TextAlignEnum TextAlign { get => textAlign; set { textAlign = value; grid.Changed(); } }
        public bool AllowEditing { get => allowEditing; set { allowEditing = value; grid.Changed(); } }
        public bool Visible { get => visible; set { visible = value; grid.Changed(); } }
        public CellStyle Style { get => style; set { style = value; grid.Changed(); } }
        public object UserData { get; set; }
        internal abstract int Size { get; }
    }

    public class Row : RowCol
    {
        internal readonly Dictionary<int, object> data = new Dictionary<int, object>();
        internal readonly Dictionary<int, CellStyle> styles = new Dictionary<int, CellStyle>();

        internal Row(C1FlexGrid grid) : base(grid) { }

        public int Height { get => size < 0 ? grid.Rows.DefaultSize : size; set { size = value; grid.Changed(); } }
        internal override int Size => Visible ? Height : 0;
    }

    public class Column : RowCol
    {
        IDictionary dataMap;
        string caption;

        internal Column(C1FlexGrid grid) : base(grid) { }

        public int Width { get => size < 0 ? grid.Cols.DefaultSize : size; set { size = value; grid.Changed(); } }
        public Type DataType { get; set; }
        public bool AllowSorting { get; set; }
        public IDictionary DataMap { get => dataMap; set { dataMap = value; grid.Changed(); } }
        internal override int Size => Visible ? Width : 0;

        /// <summary>The caption is the text of the column's cell in the first fixed row.</summary>
        public string Caption
        {
            get => caption;
            set
            {
                caption = value;
                if (grid.Rows.Fixed > 0 && grid.Rows.Count > 0)
                {
                    grid.SetData(0, grid.Cols.items.IndexOf(this), value);
                }
            }
        }
    }

    public abstract class RowColCollection<T> : IEnumerable where T : RowCol
    {
        internal readonly List<T> items = new List<T>();
        internal readonly C1FlexGrid grid;
        int fixedCount = 1, defaultSize;

        internal RowColCollection(C1FlexGrid grid, int defaultSize) { this.grid = grid; this.defaultSize = defaultSize; }

        public T this[int index] => items[index];
        public int Fixed { get => fixedCount; set { fixedCount = value; grid.Changed(); } }
        public int DefaultSize { get => defaultSize; set { defaultSize = value; grid.Changed(); } }

        public int Count
        {
            get => items.Count;
            set
            {
                while (items.Count < value)
                {
                    items.Add(Create());
                }
                if (items.Count > value)
                {
                    items.RemoveRange(value, items.Count - value);
                    Shrunk(value);
                }
                grid.Changed();
            }
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
        internal abstract T Create();
        internal virtual void Shrunk(int count) { }

        /// <summary>Start of each row or column in grid coordinates, plus the total at the end.</summary>
        internal int[] Edges()
        {
            int[] edges = new int[items.Count + 1];
            for (int i = 0; i < items.Count; i++)
            {
                edges[i + 1] = edges[i] + items[i].Size;
            }
            return edges;
        }
    }

    public class RowCollection : RowColCollection<Row>
    {
        internal RowCollection(C1FlexGrid grid) : base(grid, 17) { }
        internal override Row Create() => new Row(grid);
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        internal ColumnCollection(C1FlexGrid grid) : base(grid, 75) { }
        internal override Column Create() => new Column(grid);

        internal override void Shrunk(int count)
        {
            foreach (Row row in grid.Rows)
            {
                foreach (int c in row.data.Keys.Where(c => c >= count).ToList())
                {
                    row.data.Remove(c);
                    row.styles.Remove(c);
                }
            }
        }

        public Column Add()
        {
            Count++;
            return items[items.Count - 1];
        }
    }

    /// <summary>
    /// A grid of cells with fixed (header) rows and columns that stay in place while the rest scrolls. The user
    /// selects with mouse and arrow keys (Shift extends) and edits by typing, F2 or double-click: a text box, or a
    /// list for columns with a DataMap; bool cells toggle on click or space.
    /// </summary>
    public class C1FlexGrid : ScrollableControl, ISupportInitialize
    {
        int row = 1, col = 1, rowSel = 1, colSel = 1, updating, editRow, editCol;
        bool selecting;
        Control editor;
        string columnInfo;
        ScrollBars scrollBars = ScrollBars.Both;

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Styles = new CellStyleCollection();
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            AutoScroll = true;
            TabStop = true;
            BeginUpdate();
            Rows.Count = 50;
            Cols.Count = 10;
            EndUpdate();
        }

        public event RowColEventHandler StartEdit;
        public event RowColEventHandler CellChanged;
        public event EventHandler SelChange;
        public event RangeEventHandler AfterScroll;

        public RowCollection Rows { get; }
        public ColumnCollection Cols { get; }
        public CellStyleCollection Styles { get; }
        public ColumnPickerInfo ColumnPickerInfo { get; } = new ColumnPickerInfo();
        public bool AllowEditing { get; set; } = true;
        public AllowDraggingEnum AllowDragging { get; set; }
        public AllowResizingEnum AllowResizing { get; set; }
        public AllowSortingEnum AllowSorting { get; set; }
        public ShowSortPositionEnum ShowSortPosition { get; set; }
        public KeyActionEnum KeyActionEnter { get; set; }
        public FocusRectEnum FocusRect { get; set; }
        public HighLightEnum HighLight { get; set; }
        public SelectionModeEnum SelectionMode { get; set; }
        public Util.BaseControls.BorderStyleEnum BorderStyle { get; set; }
        public string StyleInfo { get; set; }
        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; Changed(); } }

        /// <summary>
        /// The column layout as text: "count,fixed,...,Columns:index{Width:n;Caption:"text";Visible:False;}\t...".
        /// </summary>
        public string ColumnInfo
        {
            get => columnInfo;
            set
            {
                columnInfo = value;
                string[] parts = value.Split(new[] { "Columns:" }, StringSplitOptions.None);
                string[] head = parts[0].Split(',');
                if (int.TryParse(head[0], out int count)) Cols.Count = count;
                if (head.Length > 1 && int.TryParse(head[1], out int fixedCount)) Cols.Fixed = fixedCount;
                foreach (string item in parts.Length > 1 ? parts[1].Split('\t') : new string[0])
                {
                    int brace = item.IndexOf('{');
                    if (brace < 0 || !int.TryParse(item.Substring(0, brace), out int index) || index >= Cols.Count) continue;
                    foreach (string setting in item.Substring(brace + 1).TrimEnd('}').Split(';'))
                    {
                        string[] pair = setting.Split(new[] { ':' }, 2);
                        if (pair[0] == "Width") Cols[index].Width = int.Parse(pair[1]);
                        else if (pair[0] == "Caption") Cols[index].Caption = pair[1].Trim('"');
                        else if (pair[0] == "Visible") Cols[index].Visible = bool.Parse(pair[1]);
                    }
                }
            }
        }

        // ---- data ----

        public object this[int row, int col] { get => GetData(row, col); set => SetData(row, col, value); }

        public object GetData(int row, int col) => Rows[row].data.TryGetValue(col, out object value) ? value : null;

        /// <summary>Stores the value; CellChanged follows when it differs from what the cell held.</summary>
        public void SetData(int row, int col, object value)
        {
            object old = GetData(row, col);
            Rows[row].data[col] = value;
            if (!Equals(old, value))
            {
                Invalidate();
                CellChanged?.Invoke(this, new RowColEventArgs(row, col));
            }
        }

        /// <summary>The cell's text as shown: its DataMap entry, or its value in the row's or column's Format.</summary>
        public string GetDataDisplay(int row, int col)
        {
            object value = GetData(row, col);
            Column column = Cols[col];
            if (value != null && column.DataMap != null && column.DataMap.Contains(value))
            {
                return Convert.ToString(column.DataMap[value], CultureInfo.CurrentCulture);
            }
            string format = row < Rows.Fixed && Rows[row].Format != null ? Rows[row].Format : column.Format ?? Rows[row].Format;
            return value is IFormattable formattable && format != null ? formattable.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public void SetCellStyle(int row, int col, CellStyle style)
        {
            if (style == null) Rows[row].styles.Remove(col);
            else Rows[row].styles[col] = style;
            Invalidate();
        }

        // ---- selection ----

        public int Row { get => row; set => Select(value, col, value, col); }
        public int Col { get => col; set => Select(row, value, row, value); }
        public int RowSel { get => rowSel; set => Select(row, col, value, colSel); }
        public int ColSel { get => colSel; set => Select(row, col, rowSel, value); }

        public CellRange Selection
        {
            get
            {
                bool wholeRows = SelectionMode == SelectionModeEnum.Row;
                return new CellRange
                {
                    r1 = Math.Min(row, rowSel), r2 = Math.Max(row, rowSel),
                    c1 = wholeRows ? Cols.Fixed : Math.Min(col, colSel), c2 = wholeRows ? Cols.Count - 1 : Math.Max(col, colSel),
                };
            }
        }

        public void Select(CellRange range) => Select(range.r1, range.c1, range.r2, range.c2);

        /// <summary>Puts the cursor on (row, col) and extends the selection to (rowSel, colSel).</summary>
        public void Select(int row, int col, int rowSel, int colSel)
        {
            row = Clamp(row, Rows.Count);
            col = Clamp(col, Cols.Count);
            rowSel = Clamp(rowSel, Rows.Count);
            colSel = Clamp(colSel, Cols.Count);
            if (row == this.row && col == this.col && rowSel == this.rowSel && colSel == this.colSel) return;
            FinishEdit(true);
            this.row = row;
            this.col = col;
            this.rowSel = rowSel;
            this.colSel = colSel;
            ShowCell(rowSel, colSel);
            Invalidate();
            SelChange?.Invoke(this, EventArgs.Empty);
        }

        static int Clamp(int value, int count) => Math.Min(Math.Max(value, -1), count - 1);

        // ---- updates, sizes, scrolling ----

        public void BeginUpdate() => updating++;
        public void EndUpdate() { updating--; Changed(); }
        public void BeginInit() => updating++;
        public void EndInit() { updating--; Changed(); }

        /// <summary>Keeps the cursor inside the grid, sets the scroll range and repaints.</summary>
        internal void Changed()
        {
            if (updating > 0 || Cols == null) return;
            row = Clamp(row, Rows.Count);
            rowSel = Clamp(rowSel, Rows.Count);
            col = Clamp(col, Cols.Count);
            colSel = Clamp(colSel, Cols.Count);
            int[] xs = Cols.Edges(), ys = Rows.Edges();
            Size size = new Size((ScrollBars & ScrollBars.Horizontal) != 0 ? xs[xs.Length - 1] : 0, (ScrollBars & ScrollBars.Vertical) != 0 ? ys[ys.Length - 1] : 0);
            if (AutoScrollMinSize != size) AutoScrollMinSize = size;
            Invalidate();
        }

        /// <summary>Sets each column to the width of its widest shown text plus extraSpace.</summary>
        public void AutoSizeCols(int extraSpace)
        {
            for (int c = 0; c < Cols.Count; c++)
            {
                int width = 0;
                for (int r = 0; r < Rows.Count; r++)
                {
                    width = Math.Max(width, TextRenderer.MeasureText(GetDataDisplay(r, c) ?? "", Font).Width);
                }
                Cols[c].Width = width + 8 + extraSpace;
            }
        }

        /// <summary>Same sign convention as AutoScrollPosition: (0, 0) at the top left, negative when scrolled.</summary>
        public Point ScrollPosition
        {
            get => AutoScrollPosition;
            set { AutoScrollPosition = new Point(-value.X, -value.Y); Invalidate(); }
        }

        void ShowCell(int r, int c)
        {
            if (r < Rows.Fixed && c < Cols.Fixed || r < 0 || c < 0) return;
            int[] xs = Cols.Edges(), ys = Rows.Edges();
            Point scroll = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            int x = ScrollTo(scroll.X, xs, Cols.Fixed, c, ClientSize.Width), y = ScrollTo(scroll.Y, ys, Rows.Fixed, r, ClientSize.Height);
            if (x != scroll.X || y != scroll.Y) AutoScrollPosition = new Point(x, y);
        }

        // The scroll offset that brings item i of a row or column list into view, fixed items excluded.
        static int ScrollTo(int offset, int[] edges, int fixedCount, int i, int client)
        {
            if (i < fixedCount) return offset;
            fixedCount = Math.Min(fixedCount, edges.Length - 1);
            int start = edges[i] - edges[fixedCount], end = edges[i + 1] - edges[fixedCount], view = client - edges[fixedCount];
            return start < offset ? start : end > offset + view ? Math.Min(start, end - view) : offset;
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Scrolled();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Scrolled();
        }

        void Scrolled()
        {
            FinishEdit(true);
            Invalidate();
            AfterScroll?.Invoke(this, new RangeEventArgs());
        }

        Rectangle CellBounds(int r, int c, int[] xs, int[] ys)
        {
            Point scroll = AutoScrollPosition;
            return new Rectangle(xs[c] + (c >= Cols.Fixed ? scroll.X : 0), ys[r] + (r >= Rows.Fixed ? scroll.Y : 0), xs[c + 1] - xs[c], ys[r + 1] - ys[r]);
        }

        bool HitTest(Point p, out int r, out int c)
        {
            int[] xs = Cols.Edges(), ys = Rows.Edges();
            Point scroll = AutoScrollPosition;
            r = Find(p.Y, ys, Rows.Fixed, scroll.Y);
            c = Find(p.X, xs, Cols.Fixed, scroll.X);
            return r >= 0 && c >= 0;
        }

        // The row or column under p: fixed items sit still, the others move with the scroll offset.
        static int Find(int p, int[] edges, int fixedCount, int scroll)
        {
            int count = edges.Length - 1;
            fixedCount = Math.Min(fixedCount, count);
            for (int i = 0; i < count; i++)
            {
                if (i >= fixedCount && p < edges[fixedCount]) break;
                int offset = i < fixedCount ? 0 : scroll;
                if (p >= edges[i] + offset && p < edges[i + 1] + offset) return i;
            }
            return -1;
        }

        // ---- painting and printing ----

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.AppWorkspace);
            int[] xs = Cols.Edges(), ys = Rows.Edges();
            CellRange sel = Selection;
            // Scrolling cells first, then the fixed rows and columns over them, then the corner.
            for (int pass = 0; pass < 3; pass++)
            {
                for (int r = 0; r < Rows.Count; r++)
                {
                    for (int c = 0; c < Cols.Count; c++)
                    {
                        bool fixedRow = r < Rows.Fixed, fixedCol = c < Cols.Fixed;
                        if ((fixedRow ? 1 : 0) + (fixedCol ? 1 : 0) != pass) continue;
                        Rectangle bounds = CellBounds(r, c, xs, ys);
                        if (bounds.Width <= 0 || bounds.Height <= 0 || !bounds.IntersectsWith(e.ClipRectangle)) continue;
                        bool cursor = r == row && c == col;
                        bool lit = pass == 0 && !cursor && r >= sel.r1 && r <= sel.r2 && c >= sel.c1 && c <= sel.c2 && (HighLight == HighLightEnum.Always || Focused);
                        DrawCell(e.Graphics, r, c, bounds, pass > 0, lit);
                        if (cursor && Focused && pass == 0)
                        {
                            bounds.Width--;
                            bounds.Height--;
                            if (FocusRect == FocusRectEnum.Solid) e.Graphics.DrawRectangle(SystemPens.WindowText, bounds);
                            else ControlPaint.DrawFocusRectangle(e.Graphics, bounds);
                        }
                    }
                }
            }
            base.OnPaint(e);
        }

        void DrawCell(Graphics g, int r, int c, Rectangle bounds, bool isFixed, bool lit)
        {
            CellStyle own = Rows[r].styles.TryGetValue(c, out CellStyle cellStyle) ? cellStyle : Rows[r].Style ?? Cols[c].Style;
            CellStyle basis = lit ? Styles.Highlight : isFixed ? Styles.Fixed : Styles.Normal;
            Color back = !lit && own != null && !own.BackColor.IsEmpty ? own.BackColor : basis.BackColor;
            Color fore = !lit && own != null && !own.ForeColor.IsEmpty ? own.ForeColor : basis.ForeColor.IsEmpty ? Styles.Normal.ForeColor : basis.ForeColor;
            using (var brush = new SolidBrush(back)) g.FillRectangle(brush, bounds);
            object value = GetData(r, c);
            Margins margins = Styles.Normal.Margins ?? new Margins();
            Rectangle inner = new Rectangle(bounds.X + margins.Left, bounds.Y + margins.Top, bounds.Width - margins.Left - margins.Right, bounds.Height - margins.Top - margins.Bottom);
            if (value is bool check && Cols[c].DataMap == null)
            {
                int side = Math.Min(13, bounds.Height - 2);
                ControlPaint.DrawCheckBox(g, bounds.X + (bounds.Width - side) / 2, bounds.Y + (bounds.Height - side) / 2, side, side, check ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
            }
            else if (inner.Width > 0 && inner.Height > 0)
            {
                bool center = Rows[r].TextAlign == TextAlignEnum.CenterCenter || Cols[c].TextAlign == TextAlignEnum.CenterCenter;
                bool number = value != null && !(value is string) && value is IConvertible && Cols[c].DataMap == null;
                using (var format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
                using (var brush = new SolidBrush(fore))
                {
                    format.Alignment = center ? StringAlignment.Center : number ? StringAlignment.Far : StringAlignment.Near;
                    g.DrawString(GetDataDisplay(r, c), Font, brush, inner, format);
                }
            }
            g.DrawLine(isFixed ? SystemPens.ControlDark : Pens.Gainsboro, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            g.DrawLine(isFixed ? SystemPens.ControlDark : Pens.Gainsboro, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            if (own != null && own.Border.Style != BorderStyleEnum.None && !own.Border.Color.IsEmpty)
            {
                int w = Math.Max(1, own.Border.Width);
                using (var pen = new Pen(own.Border.Color, w))
                    g.DrawRectangle(pen, bounds.X + w / 2, bounds.Y + w / 2, bounds.Width - w, bounds.Height - w);
            }
        }

        /// <summary>
        /// Prints the cells (fixed rows on every page) with the header above and the footer below the page margins;
        /// FitToPageWidth and FitToPage shrink the grid to the page's width, or its width and height.
        /// </summary>
        public void PrintGrid(string docName, PrintGridFlags flags, string header, string footer)
        {
            var document = new PrintDocument { DocumentName = docName };
            int next = Rows.Fixed;
            document.BeginPrint += (s, e) => next = Rows.Fixed;
            document.PrintPage += (s, e) =>
            {
                Rectangle m = e.MarginBounds;
                int[] xs = Cols.Edges(), ys = Rows.Edges();
                float scale = (flags & (PrintGridFlags.FitToPage | PrintGridFlags.FitToPageWidth)) != 0 ? Math.Min(1f, (float)m.Width / Math.Max(1, xs[xs.Length - 1])) : 1f;
                if ((flags & PrintGridFlags.FitToPage) != 0) scale = Math.Min(scale, (float)m.Height / Math.Max(1, ys[ys.Length - 1]));
                e.Graphics.DrawString(header ?? "", Font, Brushes.Black, m.Left, m.Top - 2 * Font.Height);
                e.Graphics.DrawString(footer ?? "", Font, Brushes.Black, m.Left, m.Bottom + Font.Height);
                e.Graphics.TranslateTransform(m.Left, m.Top);
                e.Graphics.ScaleTransform(scale, scale);
                int first = next, y = 0;
                foreach (int r in Enumerable.Range(0, Math.Min(Rows.Fixed, Rows.Count)).Concat(Enumerable.Range(first, Math.Max(0, Rows.Count - first))))
                {
                    if (r >= Rows.Fixed && r > first && y + Rows[r].Size > m.Height / scale) break;
                    for (int c = 0; c < Cols.Count; c++)
                    {
                        Rectangle bounds = new Rectangle(xs[c], y, xs[c + 1] - xs[c], Rows[r].Size);
                        if (bounds.Width > 0 && bounds.Height > 0) DrawCell(e.Graphics, r, c, bounds, r < Rows.Fixed || c < Cols.Fixed, false);
                    }
                    y += Rows[r].Size;
                    if (r >= Rows.Fixed) next = r + 1;
                }
                e.HasMorePages = next < Rows.Count;
            };
            if ((flags & PrintGridFlags.ShowPageSetupDialog) != 0)
            {
                using (var dialog = new PageSetupDialog { Document = document })
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
            }
            if ((flags & PrintGridFlags.ShowPrintDialog) != 0)
            {
                using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
            }
            if ((flags & PrintGridFlags.ShowPreviewDialog) != 0)
            {
                using (var dialog = new PrintPreviewDialog { Document = document })
                    dialog.ShowDialog(this);
            }
            else
            {
                document.Print();
            }
        }

        // ---- mouse and keyboard ----

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (editor == null) Focus();
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !HitTest(e.Location, out int r, out int c) || r < Rows.Fixed || c < Cols.Fixed) return;
            if ((ModifierKeys & Keys.Shift) != 0) Select(row, col, r, c);
            else Select(r, c, r, c);
            selecting = true;
            if (GetData(r, c) is bool) BeginEditing(r, c, null);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (selecting && e.Button == MouseButtons.Left && HitTest(e.Location, out int r, out int c) && r >= Rows.Fixed && c >= Cols.Fixed) Select(row, col, r, c);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            selecting = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (HitTest(e.Location, out int r, out int c) && !(GetData(r, c) is bool)) BeginEditing(r, c, null);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter:
                case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            int dr = 0, dc = 0, page = Math.Max(1, ClientSize.Height / Math.Max(1, Rows.DefaultSize) - Rows.Fixed);
            switch (e.KeyCode)
            {
                case Keys.Up: dr = -1; break;
                case Keys.Down: dr = 1; break;
                case Keys.Left: dc = -1; break;
                case Keys.Right: dc = 1; break;
                case Keys.PageUp: dr = -page; break;
                case Keys.PageDown: dr = page; break;
                case Keys.Home: dc = -Cols.Count; break;
                case Keys.End: dc = Cols.Count; break;
                case Keys.Enter: MoveAfterEnter(); e.Handled = true; return;
                case Keys.F2: BeginEditing(row, col, null); e.Handled = true; return;
                default: return;
            }
            int r = Math.Max(Rows.Fixed, Math.Min(Rows.Count - 1, (e.Shift ? rowSel : row) + dr));
            int c = Math.Max(Cols.Fixed, Math.Min(Cols.Count - 1, (e.Shift ? colSel : col) + dc));
            if (e.Shift) Select(row, col, r, c);
            else Select(r, c, r, c);
            e.Handled = true;
        }

        void MoveAfterEnter()
        {
            int r = row, c = col;
            if (KeyActionEnter == KeyActionEnum.MoveAcross && c < Cols.Count - 1) c++;
            else if (KeyActionEnter == KeyActionEnum.MoveAcross && r < Rows.Count - 1) { c = Cols.Fixed; r++; }
            else if (KeyActionEnter == KeyActionEnum.MoveDown && r < Rows.Count - 1) r++;
            Select(r, c, r, c);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || row < 0 || col < 0) return;
            BeginEditing(row, col, e.KeyChar == ' ' && GetData(row, col) is bool ? (char?)null : e.KeyChar);
            e.Handled = true;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (editor != null && (keyData == Keys.Enter || keyData == Keys.Tab || keyData == Keys.Escape))
            {
                FinishEdit(keyData != Keys.Escape);
                if (keyData == Keys.Enter) MoveAfterEnter();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        // ---- editing ----

        bool CanEdit(int r, int c) => AllowEditing && r >= Rows.Fixed && c >= Cols.Fixed && r < Rows.Count && c < Cols.Count && Rows[r].AllowEditing && Cols[c].AllowEditing;

        /// <summary>Raises StartEdit, then toggles a bool cell or opens an editor over the cell.</summary>
        void BeginEditing(int r, int c, char? typed)
        {
            if (editor != null || !CanEdit(r, c)) return;
            StartEdit?.Invoke(this, new RowColEventArgs(r, c));
            object value = GetData(r, c);
            if (value is bool check && Cols[c].DataMap == null)
            {
                SetData(r, c, !check);
                return;
            }
            ShowCell(r, c);
            if (Cols[c].DataMap != null)
            {
                var list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value" };
                foreach (DictionaryEntry entry in Cols[c].DataMap)
                {
                    list.Items.Add(entry);
                    if (Equals(entry.Key, value)) list.SelectedIndex = list.Items.Count - 1;
                }
                editor = list;
            }
            else
            {
                editor = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Text = typed?.ToString() ?? Convert.ToString(value, CultureInfo.CurrentCulture) };
            }
            editRow = r;
            editCol = c;
            editor.Font = Font;
            editor.Bounds = CellBounds(r, c, Cols.Edges(), Rows.Edges());
            editor.Leave += (s, e) => FinishEdit(true, false);
            Controls.Add(editor);
            editor.Focus();
            if (editor is TextBox box) box.Select(box.Text.Length, 0);
            else ((ComboBox)editor).DroppedDown = true;
        }

        /// <summary>
        /// Closes the editor (the grid takes the focus back unless it is moving elsewhere); on commit the text is
        /// converted to the column's DataType, else to the type the cell held.
        /// </summary>
        void FinishEdit(bool commit, bool refocus = true)
        {
            Control closing = editor;
            if (closing == null) return;
            editor = null;
            if (refocus) Focus();
            Controls.Remove(closing);
            if (IsHandleCreated) BeginInvoke(new Action(closing.Dispose));
            if (!commit || editRow >= Rows.Count || editCol >= Cols.Count) return;
            if (closing is ComboBox list)
            {
                if (list.SelectedItem is DictionaryEntry entry) SetData(editRow, editCol, entry.Key);
                return;
            }
            Type type = Cols[editCol].DataType ?? GetData(editRow, editCol)?.GetType() ?? typeof(string);
            try
            {
                SetData(editRow, editCol, Convert.ChangeType(closing.Text, type, CultureInfo.CurrentCulture));
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
            }
        }
    }
}
