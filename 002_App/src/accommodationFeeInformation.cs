using System;

/// <summary>
/// Table accessor that uses a serial namer.
/// </summary>
internal sealed class Compressor : TableAccessor
{
    private readonly ISerialNamer namer;

    public Compressor(ISerialNamer namer)
    {
        this.namer = namer;
    }
}

/// <summary>
/// Conditional handler for text values.
/// </summary>
internal sealed class TextHandler : ConditionalHandler<string>
{
}
