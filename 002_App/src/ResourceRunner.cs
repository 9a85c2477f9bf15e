/// <summary>
/// Declares one static field, cachedCode, shared across the whole process.
/// </summary>
internal sealed class ResourceRunner : ClaimFilters {
    private static OptionalCode2 cachedCode;
}
