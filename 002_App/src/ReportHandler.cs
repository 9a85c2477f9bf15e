/// <summary>
/// Executor for reports, holding four byte caches.
/// </summary>
internal sealed class ReportHandler : ExecutorBase<EvaluationContext>
{
    /// <summary>
    /// These are public fields, so callers can swap each cache independently.
    /// </summary>
    public WeakArrayCache<byte> primary;
    public WeakArrayCache<byte> secondary;
    public WeakArrayCache<byte> tertiary;
    public WeakArrayCache<byte> quaternary;
}
