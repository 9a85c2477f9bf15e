/*
 * Abstract base that stores a read-only label, plus private slots for three actions, two texts and
 * a handled flag.
 */
using System;

internal abstract class NodeResult
{
	protected NodeResult(string label)
	{
		this.Label = label;
	}

	public readonly string Label;

	private Action firstHandler;

	private Action secondHandler;

	private Action thirdHandler;

	private string firstText;

	private string secondText;

	private bool handled;
}
