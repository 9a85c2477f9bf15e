/// <summary>
/// Evaluator that keeps the ProcessorBase it is given, even null.
/// </summary>
internal class Wrapper2 : EvaluatorBase
{
    private readonly ProcessorBase processor;
    public Wrapper2(ProcessorBase processor)
    {
        this.processor = processor;
    }
}
