/*
 * Holds two fixed sets of integer codes, filled once in the static constructor: FullSet has
 * nineteen codes and SubSet has seven. Every code in SubSet is also in FullSet. The readonly
 * fields only stop the sets from being replaced, because a HashSet can still have codes added or
 * removed.
 */
using System.Collections.Generic;

internal static class CodeSets2
{
    public static readonly HashSet<int> FullSet;
    public static readonly HashSet<int> SubSet;
    static CodeSets2()
    {
        HashSet<int> full = new HashSet<int>();
        full.Add(10);
        full.Add(50);
        full.Add(60);
        full.Add(70);
        full.Add(3020);
        full.Add(7010);
        full.Add(7011);
        full.Add(7012);
        full.Add(8030);
        full.Add(11011);
        full.Add(11021);
        full.Add(11062);
        full.Add(12021);
        full.Add(18010);
        full.Add(18011);
        full.Add(21020);
        full.Add(21050);
        full.Add(21051);
        full.Add(30021);
        HashSet<int> sub = new HashSet<int>();
        sub.Add(50);
        sub.Add(60);
        sub.Add(70);
        sub.Add(11011);
        sub.Add(11021);
        sub.Add(11062);
        sub.Add(12021);
        FullSet = full;
        SubSet = sub;
    }
}
