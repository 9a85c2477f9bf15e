using System.Collections.Generic;

/// <summary>
/// Event handler that checks a service against current and previous models and returns a bool.
/// </summary>
internal interface IRuleChecker : IEventHandler
{
	bool Check(AppService service, List<ModelBase> currentModels, List<ModelBase> previousModels, RuleContext context, List<ReportTemplate> templates, EventPump pump);
}
