/*
 * Yields the odd numbers 3, 5, 7 and so on while the running value stays positive.
 */
using System.Collections.Generic;

internal sealed partial class OddNumbers : IEnumerable<int>
{
    private static IEnumerable<int> GetOddNumbers()
    {
        int sum = 1;
        while (sum > 0)
        {
            yield return sum += 2;
        }
    }
}
