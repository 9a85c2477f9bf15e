/*
 * Pairs a required curve with two algorithm identifiers, each made from an integer by the same
 * lookup when the object is built.
 */
using System;

internal sealed class ScalarRange : ValueEquality
{
    private readonly Curve curve;
    private readonly AlgorithmId firstAlgorithm;
    private readonly AlgorithmId secondAlgorithm;

    public ScalarRange(Curve a, int b, int c)
    {
        // A null curve throws before either integer is converted.
        curve = a ?? throw new ArgumentNullException(StringResolver2.tec(-1666476114));
        firstAlgorithm = AlgorithmId.xoo(b);
        secondAlgorithm = AlgorithmId.xoo(c);
    }
}
