/// <summary>
/// Session configuration whose key, parameters and wait handle are fixed at construction and never
/// replaced afterwards.
/// </summary>
internal sealed class SignalingSession : ConfigBase
{
    private readonly BatchKey key = new BatchKey(2016, (CodecOption)(byte)10);

    private readonly ResourceSpec parameters = new SessionParameters((AlgorithmKind)(byte)1, (ActiveKey)16, (TimeLimit)500000, (LogLevel2)(byte)11, (BackoffMode)(byte)1);

    /// <summary>
    /// Starts unsignaled, so the first wait blocks until another thread calls Set.
    /// </summary>
    private readonly System.Threading.AutoResetEvent signal = new System.Threading.AutoResetEvent(false);

    public SignalingSession() : base(new string[]{lpo.cnsv(1504662093)})
    {
    }
}
