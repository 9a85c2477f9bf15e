/// <summary>
/// Evaluator that stores the given owner context; the constructor does not check it for null.
/// </summary>
internal sealed class ContextHolder12 : EvaluatorBase {
    private readonly OwnerContext owner;
    public ContextHolder12(OwnerContext owner) {
        this.owner = owner;
    }
}
