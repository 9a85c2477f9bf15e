/// <summary>
/// Session over a provider source; the constructor keeps the source and casts its algorithm to
/// AlgorithmId.
/// </summary>
internal sealed class SessionHandle2 {
    private ProviderSource source;
    private AlgorithmId algorithm;
    private IServiceContract contract;
    private bool opened;

    public SessionHandle2(ProviderSource source) {
        this.source = source;
        algorithm = (AlgorithmId)(object)source.GetAlgorithm();
    }
}
