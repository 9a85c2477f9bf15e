/// <summary>
/// This registry pairs two handlers for ProfileId.First, each built around its own uwe instance.
/// </summary>
sealed class FirstProfile : RegistryBase
{
    public FirstProfile() : base(ProfileId.First)
    {
        exvr(new bsf(new uwe()));
        exvr(new WrappedHandler(new uwe()));
    }
}
