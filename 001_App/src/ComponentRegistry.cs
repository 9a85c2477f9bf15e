/// <summary>
/// A base class that holds three instances, each created once per registry: a ReportModel, a
/// dictionary from ReportTemplate to lai, and a ProcessingState.
/// </summary>
internal abstract class ComponentRegistry
{
    public readonly ReportModel catalog = new ReportModel();

    public readonly System.Collections.Generic.Dictionary<
        ReportTemplate,
        lai
    > bindings = new System.Collections.Generic.Dictionary<ReportTemplate, lai>();

    public readonly ProcessingState metadata = new ProcessingState();

    protected ComponentRegistry() { }
}
