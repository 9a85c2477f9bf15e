sealed class ServiceHolder : EvaluatorBase
{
    /// <summary>
    /// The source is stored as given and is not checked for null.
    /// </summary>
    protected readonly MetadataReaderBase Source;

    public ServiceHolder(MetadataReaderBase settings)
    {
        Source = settings;
    }
}
