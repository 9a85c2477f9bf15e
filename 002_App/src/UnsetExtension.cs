/// <summary>
/// Flag setting for its profile id, created inactive.
/// </summary>
internal sealed class UnsetExtension : FlagSettingBase
{
    public UnsetExtension() : base(ProfileId.UnsetExtension)
    {
        IsActive = false;
    }
}
