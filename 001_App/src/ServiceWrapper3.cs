/// <summary>
/// Keeps the descriptor and builds its engine from a field element that the curve creates out of
/// the descriptor's value.
/// </summary>
internal sealed class ServiceWrapper3 : IEcPointSource, IServiceBinding
{
    protected readonly Descriptor4 descriptor;

    protected readonly CipherEngineBase engine;

    public ServiceWrapper3(CurveBase deltaCRL, Descriptor4 stream)
    {
        descriptor = stream;
        engine = new BaseEngineHolder(deltaCRL.CreateFieldElement(stream.GetValue()));
    }
}
