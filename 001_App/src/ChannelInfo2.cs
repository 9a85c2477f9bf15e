/*
 * Record whose constructor checks options and the first blob for null before storing each one.
 */
using System;

internal sealed class ChannelInfo2 : ValueEquality
{
    private readonly OperationOptions options;
    private readonly ByteBlob2 first;
    private readonly ByteBlob2 second;
    private readonly AlgorithmId algorithm;
    private readonly ByteBlob2 third;

    public ChannelInfo2(OperationOptions a1, ByteBlob2 a2, ByteBlob2 a3, AlgorithmId a4, ByteBlob2 a5)
    {
        // Checks run in parameter order, so when both a1 and a2 are null the exception names a1's
        // argument.
        if (a1 == null)
            throw new ArgumentNullException(StringResolver2.tec(-1666952722));

        this.options = a1;

        if (a2 == null)
            throw new ArgumentNullException(StringResolver2.tec(-1666952711));

        this.first = a2;
    }
}
