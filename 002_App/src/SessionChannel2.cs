/// <summary>
/// A reader built from an entropy source, with 256 passed to its base, that keeps the given profile
/// parameters.
/// </summary>
internal sealed class SessionChannel2 : BaseReader
{
    private ProfileParameters parameters;

    public SessionChannel2(EntropyRandom random, ProfileParameters profileParameters)
        : base(random, 256)
    {
        this.parameters = profileParameters;
    }
}
