/*
 * Abstract options base with an enabled flag, a batch size defaulting to 10, and an abstract
 * Evaluate.
 */
using System.Collections.Generic;
using System.Threading;

abstract class OptionsBase2
	: OptionsBase4
{
	public bool isEnabled;

	public int batchSize = 10;

	public abstract ConnectionStates Evaluate(IList<Item> threeAxisAccelList, int calcFilterCar, CancellationToken cancellation);

	protected OptionsBase2()
	{
	}
}
