using System.Collections.Generic;

internal sealed class RuleSet
{
	public RuleSet()
	{
	}

	/// <summary>
	/// A null list gives an empty set.
	/// </summary>
	public RuleSet(ItemList items)
	{
		if (items != null)
		{
			Rule[] array = items.dzcx();
			// dzda() sets the count, so if it exceeds the length of the array from dzcx, indexing
			// throws.
			for (int i = 0; i != items.dzda(); i++)
			{
				this.rules.Add(array[i]);
			}
		}
	}

	private readonly List<Rule> rules = new List<Rule>();

	/// <summary>
	/// The two nested classes each carry one public nxn field.
	/// </summary>
	private sealed class RuleTarget
	{
		public RuleTarget()
		{
		}

		public nxn Target;
	}

	private sealed class RuleSource
	{
		public RuleSource()
		{
		}

		public nxn Source;
	}
}
