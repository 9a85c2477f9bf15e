using System.Collections.Generic;

/// <summary>
/// Yields the items a matcher accepts; out T0 makes the interface covariant.
/// </summary>
internal interface IMatchFinder<out T0>
{
	IEnumerable<T0> EnumerateMatches(IMatcher<T0> matcher);
}
