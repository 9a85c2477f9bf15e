internal sealed class Handler : ObjectId, IBinding
{
    private readonly RangeReader reader;

    /// <summary>
    /// The reader is stored without a null check.
    /// </summary>
    internal Handler(RangeReader reader)
    {
        this.reader = reader;
    }

}
