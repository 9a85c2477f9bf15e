/// <summary>
/// Registry for ProfileId.Configuration2 that registers two services, each given its own new
/// Context4.
/// </summary>
internal sealed class ServiceConfiguration2 : RegistryBase
{
  public ServiceConfiguration2() : base(ProfileId.Configuration2)
  {
    Register((EvaluatorBase)new FirstService(new Context4()));
    Register((TableAccessor)new WrappedSource(new Context4()));
  }
}
