/// <summary>
/// Tracks current and limit integers together with an EntropyRandom source.
/// </summary>
internal sealed class SizeTracker
{
    private int current;
    private int limit;
    private EntropyRandom random;
}
