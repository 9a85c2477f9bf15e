/// <summary>The part of the chart grid the table editor window MainForm4 sets.</summary>
internal sealed partial class ChartGridControl
{
    /// <summary>Whether the window shows a chart beside the grid (the window lays out its chart buttons by it).</summary>
    public bool ShowChart;
}
