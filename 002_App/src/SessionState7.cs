/*
 * Holds a pipeline builder, three name lists stored by reference, and a fresh RecordCollection;
 * errorCode and count keep their default values after construction.
 */
using System.Collections.Generic;

internal sealed class SessionState7
{
    private ErrorCode errorCode;

    private RecordCollection records;

    private int count;

    private PipelineBuilder3 pipeline;

    private IList<string> firstNames;

    private IList<string> secondNames;

    private IList<string> thirdNames;

    public SessionState7(PipelineBuilder3 builder, IList<string> first, IList<string> second, IList<string> third)
    {
        pipeline = builder;
        firstNames = first;
        secondNames = second;
        thirdNames = third;
        records = new RecordCollection();
    }
}
