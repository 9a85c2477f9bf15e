/// <summary>
/// Mutable static defaults: a 1000 ms timeout and a batch size of 100.
/// </summary>
internal static class Limits {
    public static int DefaultTimeoutMs = 1000;
    public static int DefaultBatchSize = 100;
}
