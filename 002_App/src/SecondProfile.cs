sealed class SecondProfile : RegistryBase
{
    public SecondProfile() : base(ProfileId.Second)
    {
        // Both handlers for ProfileId.Second wrap separate pwd instances.
        exvr(new ExtensionAdapterAlt(new pwd(), ProfileId.Second));
        exvr(new SourceWrapper11(new pwd()));
    }
}
