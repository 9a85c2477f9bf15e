/// <summary>
/// Keeps a CipherState2 and an EntropyRandom as private instance state.
/// </summary>
internal sealed class LayoutHandler
{
    private CipherState2 state;
    private EntropyRandom random;
}
