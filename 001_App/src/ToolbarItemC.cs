/// <summary>
/// Observable node exposing a DualChannelSeries created by its field initializer; the parameterless
/// constructor chains to the other one with null.
/// </summary>
internal sealed class ToolbarItemC : ObservableNode {
    public ToolbarItemC() : this(null) {
    }
    public readonly DualChannelSeries Series = new DualChannelSeries();
    public ToolbarItemC(DualChannelSeries source) {
    }
}
