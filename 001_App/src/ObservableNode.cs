using System;

/// <summary>
/// Two handlers are stored separately; subclasses must implement Evaluate.
/// </summary>
internal abstract class ObservableNode
{
	private Action<ObservableNode> firstHandler;

	private Action<ObservableNode> secondHandler;

	private PatternTemplate template;

	public abstract NodeResult Evaluate();
}
