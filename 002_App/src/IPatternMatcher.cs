/*
 * Covariant contract that yields T items for a given IMatchPredicate.
 */
using System.Collections.Generic;

internal interface IPatternMatcher<out T>
{
    IEnumerable<T> EnumerateMatches(IMatchPredicate<T> predicate);
}
