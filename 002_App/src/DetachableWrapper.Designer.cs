internal class DetachableWrapper : EvaluatorBase {
    protected readonly IReadyCheck Source;
    protected readonly IEntryCollector Target;
    protected readonly bool HasTarget;
    public DetachableWrapper(IReadyCheck source, bool attach = false) {
        Source = source;
        if (attach) {
            Target = source as IEntryCollector;
            HasTarget = Target != null;
        }
    }
}
