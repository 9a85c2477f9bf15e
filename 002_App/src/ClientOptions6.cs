using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// This profile uses K-line at 10400 baud with a Medium category id and single markers.
/// </summary>
class ClientOptions6 : RecordBase
{
    private readonly IOsIdentifier identifier;

    public ClientOptions6(ProfileId canInterface, IOsIdentifier canId) : base(canInterface)
    {
        // The descriptor uses KLine, which is one of the modes TimeoutSession accepts.
        bfzz(new ClientDescriptor(Mode.Tertiary, AccessFlags.KLine, BaudRate.Baud10400));
        bfzz(new TaggedId(Category.Medium));
        bfzz(Marker.Single);
        bgaa(Marker.Single);
        bgac(gann() | ganq());
        identifier = canId;
        bfzz(new List<uint>() { 0x87CEA2DD });
        bgaa(new List<uint>() { 0x87CEA2DD });
        bfzz(true);
    }
}
