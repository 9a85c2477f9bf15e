/// <summary>
/// Wraps an IWordArithmetic and reads its word count and capacity once in the constructor. A null
/// argument fails there with NullReferenceException.
/// </summary>
internal sealed class TunnelWrapper : IWordOperations {
    private readonly IWordArithmetic arithmetic;

    private readonly int wordCount;

    private readonly int capacity;

    internal TunnelWrapper(IWordArithmetic arithmetic) {
        this.arithmetic = arithmetic;
        wordCount = arithmetic.GetWordCount();
        capacity = arithmetic.GetCapacity();
    }
}
