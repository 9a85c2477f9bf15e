/*
 * Pairs a block cipher engine with a size. Both are fixed once the object is built.
 */
using System.Diagnostics.CodeAnalysis;

internal sealed class IndexedRef : BlockTransformBase2
{
    private readonly BlockCipherEngine2 engine;

    private readonly int size;

    public IndexedRef(BlockCipherEngine2 engine, int size)
    {
        this.engine = engine;
        this.size = size;
    }
}
