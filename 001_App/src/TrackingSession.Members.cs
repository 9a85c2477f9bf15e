/// <summary>
/// Members of the tracking session missing from the tree, written from its own callers: the grid
/// of bins it starts with, and the start, stop and reset of its clock passed on to its callbacks.
/// </summary>
internal sealed partial class TrackingSession
{
    /// <summary>A session yields no node result of its own.</summary>
    public override NodeResult Evaluate()
    {
        return null;
    }

    /// <summary>Builds one empty bin for each row and column of the grid.</summary>
    private void Initialize()
    {
        Bins = new SampleBin[rowCount, columnCount];
        for (int row = 0; row < rowCount; row++)
        {
            for (int column = 0; column < columnCount; column++)
            {
                Bins[row, column] = new SampleBin { Row = row, Column = column };
            }
        }
    }

    private void OnStarted()
    {
        startedCallback?.Invoke(this);
    }

    private void OnStopped()
    {
        stoppedCallback?.Invoke(this);
    }

    private void OnReset()
    {
        resetCallback?.Invoke(this);
    }
}
