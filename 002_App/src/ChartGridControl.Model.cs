/// <summary>The table the chart grid shows (missing from the tree, written from its callers): its cells are the
/// baseline the edited values are shaded against, its axes give the titles and the shape of CreateDataSet.</summary>
internal sealed partial class ChartGridControl
{
    internal Matrix2<object, object> AppModel { get; private set; }
}
