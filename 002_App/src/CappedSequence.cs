/// <summary>
/// Passes random and parameters.brmo().fxez() minus one to the base reader, and keeps the
/// parameters for later use.
/// </summary>
internal sealed class CappedSequence : BaseReader {
    private readonly DomainParameters2 parameters;
    public CappedSequence(EntropyRandom random, DomainParameters2 parameters) : base(random, parameters.brmo().fxez() - 1) {
        this.parameters = parameters;
    }
}
