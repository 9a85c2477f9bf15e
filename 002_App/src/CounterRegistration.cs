using C1.Chart;

internal sealed class CounterRegistration : BaseTransport
{
    private readonly string name;

    public CounterRegistration(string name)
    {
        this.name = name;

        // The variable is registered only if absent, starting at 0.0. Registering the same name
        // again keeps the existing value.
        if (!ExpressionEvaluator.Variables.ContainsKey(name))
        {
            ExpressionEvaluator.Variables.Add(name, 0.0);
        }
    }
}
