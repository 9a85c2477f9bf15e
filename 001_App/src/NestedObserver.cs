/*
 * Implements IWriter by holding a byte sink passed in at construction.
 */
#pragma warning disable CS0169, CS1591, CS8618

#nullable disable

internal sealed class NestedObserver : IWriter
{
    private readonly ByteSink sink;

    public NestedObserver(ByteSink entryPoint)
    {
        sink = entryPoint;
    }
}
