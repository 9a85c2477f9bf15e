/*
 * Record definition for profile 60099: registers a session descriptor, tag 1814, marker 0 as both
 * marker and trigger, a list holding 0, and true.
 */
using System.Collections.Generic;

internal sealed class ConfigDefinition : RecordBase
{
    public ConfigDefinition()
        : base((ProfileId)60099)
    {
        Add((ClientDescriptor)new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)11, (PaddingMode2)1));
        Add(new TaggedId(1814, (Category)109));
        Add((Marker)0);
        AddTrigger((Marker)0);
        Add((IList<uint>)new List<uint> { 0u });
        Add(true);
    }
}
