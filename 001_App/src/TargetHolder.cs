/*
 * Holds a single algorithm identifier, which must not be null.
 */
#pragma warning disable IDE0060

internal sealed class TargetHolder : ValueEquality
{
    private readonly AlgorithmId algorithm;

    public TargetHolder(AlgorithmId algorithmId)
    {
        algorithm = algorithmId ?? throw new System.ArgumentNullException(StringResolver2.Get(-1666479999));
    }
}
