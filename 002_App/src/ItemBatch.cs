/*
 * EvaluatorBase subclass that holds a count, uint identifiers, UintPair items and a dirty flag.
 */
using System.Collections.Generic;

internal sealed class ItemBatch :
    EvaluatorBase
{
    internal uint Count;
    internal List<uint> Identifiers;
    internal List<UintPair> Items;
    internal bool IsDirty;
}
