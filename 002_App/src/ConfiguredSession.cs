using System.IO.Compression;
using System.Windows.Forms;

internal sealed class ConfiguredSession : RecordBase
{
    public ConfiguredSession() : base((ProfileId)30021)
    {
        // Session parameters are applied before tag and marker, then flags; the 500000 value is
        // cast to BaudRate.
        this.Configure(new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000u, (HashAlgorithm)11, (PaddingMode2)1));
        this.Configure(new TaggedId(2017, (Category)20));
        this.Configure((Marker)1);
        this.SetDefaultMarker((Marker)1);
        // All flags cover both groups, but only the secondary group is made active.
        this.SetFlags(GetPrimaryFlags() | GetSecondaryFlags());
        this.SetActiveFlags(GetSecondaryFlags());
    }

    private TaggedId tag;

    private bool active = true;

    private sealed class SessionState
    {
        public ConfiguredSession Owner;

        public PacketHandler ResponseHandler;

        public PacketHandler RequestHandler;
    }
}
