/// <summary>
/// Default registry profile with its accessor and evaluator.
/// </summary>
internal sealed class DefaultHandler : RegistryBase
{
    public DefaultHandler() : base(ProfileId.Id9502)
    {
        // The accessor and the evaluator each wrap their own new ngm instance; they do not share
        // one.
        exvr((TableAccessor)new AuthenticatorWrapper(new ngm()));
        exvr((EvaluatorBase)new SourceWrapper5(new ngm()));
    }
}
