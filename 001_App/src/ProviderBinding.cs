/// <summary>
/// Pairs a provider with encoded key information, without checks.
/// </summary>
internal sealed class ProviderBinding
{
    private readonly ProviderInfo provider;
    private readonly EncodedKeyInfo2 keyInfo;

    public ProviderBinding(ProviderInfo provider, EncodedKeyInfo2 keyInfo)
    {
        this.provider = provider;
        this.keyInfo = keyInfo;
    }
}
