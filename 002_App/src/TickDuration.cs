internal sealed partial class TickDuration : BaseHolder {
    private long ticks;
    /// <summary>
    /// Runs the parameterless constructor first, then stores ticks.
    /// </summary>
    public TickDuration(long ticks) : this() {
        this.ticks = ticks;
    }
}
