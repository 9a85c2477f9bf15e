sealed class ThirdProfile : RegistryBase
{
    public ThirdProfile() : base(ProfileId.Third)
    {
        // Each adapter gets its own pvm instance.
        exvr(new CipherPart(new pvm()));
        exvr(new ProcessorAdapter(new pvm()));
    }
}
