/// <summary>
/// Registers the evaluator and the table provider.
/// </summary>
internal sealed class PluginCatalog : RegistryBase
{
  /// <summary>
  /// The base class receives a fixed profile number.
  /// </summary>
  public PluginCatalog() : base((ProfileId)40022)
  {
    // Each registration gets its own new FeatureContext.
    Register((EvaluatorBase)new SourceWrapper5(new FeatureContext()));
    Register((TableAccessor)new ProviderWrapper7(new FeatureContext()));
  }
}
