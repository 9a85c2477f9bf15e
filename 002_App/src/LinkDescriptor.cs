/// <summary>
/// Stores three integers, an EntropyRandom and a last integer as read-only fields that are set once
/// in the constructor.
/// </summary>
internal sealed class LinkDescriptor
{
    private readonly int firstValue;

    private readonly int secondValue;

    private readonly int thirdValue;

    private readonly EntropyRandom random;

    private readonly int lastValue;

    public LinkDescriptor(int firstValue, int secondValue, int thirdValue, EntropyRandom random, int lastValue)
    {
        this.firstValue = firstValue;
        this.secondValue = secondValue;
        this.thirdValue = thirdValue;
        this.random = random;
        this.lastValue = lastValue;
    }
}
