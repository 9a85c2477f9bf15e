using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

internal sealed class SampleCollector
{
    public readonly List<FunctionKey> FunctionKeys = new List<FunctionKey>();
    /// <summary>
    /// Readings is a concurrent dictionary keyed by timestamp, so two readings with the same
    /// DateTime overwrite each other.
    /// </summary>
    public readonly ConcurrentDictionary<DateTime, double> Readings = new ConcurrentDictionary<DateTime, double>();

    private readonly int sampleCount;

    public SampleCollector(int count)
    {
        // A count of zero is rejected. Negative counts are not checked here.
        if (count == 0)
        {
            throw new ArgumentOutOfRangeException();
        }

        sampleCount = count;
    }
}
