sealed class ConfigHolder4 : EvaluatorBase
{
    private readonly IItemCounter counter;

    public ConfigHolder4(IItemCounter settings)
    {
        counter = settings;
    }
}
