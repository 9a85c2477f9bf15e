using System.Collections.Generic;

/// <summary>
/// A store of entries found by name.
/// </summary>
internal interface ILookupProvider<T>
{
	IList<T> FindByName(string name);
}
