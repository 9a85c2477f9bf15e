/*
 * Registry for the default-session profile that registers an AesPart and a ChannelKey when
 * constructed.
 */
using Microsoft.Extensions.Logging;

internal sealed class DefaultSessionProfile : RegistryBase
{
    public DefaultSessionProfile()
        : base(ProfileId.DefaultSession)
    {
        Register(new AesPart(new FeatureSource()));
        Register(new ChannelKey(14788736, 8));
    }
}
