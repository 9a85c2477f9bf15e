using System.Collections.Generic;

internal sealed class IdentifierList : ISerialNamer, IHandlerFilter
{
    /// <summary>
    /// The list contains a duplicate entry, 154823124, so code that counts entries sees 20 rather
    /// than the number of distinct values.
    /// </summary>
    public List<long> identifiers = new List<long>
    {
        154795090, 154806892, 154807148, 154818274, 154792410, 154786900, 154785168, 154784570,
        154779646, 154687848, 154689680, 154758878, 154784704, 154823124, 154823018, 154805892,
        154828928, 154823124, 154862448, 154827348
    };

    public IdentifierList() { }
}
