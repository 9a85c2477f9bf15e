using System.Collections.Generic;

/// <summary>
/// The formulas a pattern template's bracketed segments are looked up in (missing from the tree,
/// written from its caller): a record by its bracketed name, or null when there is none.
/// </summary>
internal sealed class ObdFormulaList
{
	private readonly List<CachedRecord> formulas = new List<CachedRecord>();

	public CachedRecord GetFormula(string name)
	{
		return formulas.Find(f => f.name == name);
	}
}
