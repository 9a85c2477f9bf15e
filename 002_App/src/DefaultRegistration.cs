/// <summary>
/// Default provider registration: one provider adapter and one provider feature, each with fresh
/// ExtensionFlags.
/// </summary>
internal sealed class DefaultRegistration : RegistryBase
{
    #region Constructors...
    // =======================================================================
    /// <summary>
    /// The class constructor.
    /// </summary>
    public DefaultRegistration()
        : base(ProfileId.DefaultRegistration)
    {
        Register((EvaluatorBase)new ProviderAdapter2(new ExtensionFlags(), true));
        Register((TableAccessor)new ProviderFeature(new ExtensionFlags()));
    }
    #endregion
}
// -------------------------------------------------------------------------------------------------
