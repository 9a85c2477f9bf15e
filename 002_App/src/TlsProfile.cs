using System.Collections.Generic;

internal sealed class TlsProfile : RecordBase
{
    private readonly TaggedId secondaryRequestId = new TaggedId(1792, (Category)10);
    private readonly TaggedId secondaryResponseId = new TaggedId(1793, (Category)11);
    private Bundle primaryBundle;
    private Bundle secondaryBundle;
    private bool isActive;
    private string firstLabel;
    private string secondLabel;
    private TaggedId requestId = new TaggedId(2016, (Category)10);
    private bool isEnabled = true;

    /// <summary>
    /// Profile 30050 keeps both request and response identifiers in fields. The 2016 identifier is
    /// set here and also passed to the base through bfzz.
    /// </summary>
    public TlsProfile()
        : base((ProfileId)30050)
    {
        // The session options set the link to 500000 baud. The other enum values are passed
        // through as given.
        bfzz(new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)11, (PaddingMode2)1));
        bfzz(new TaggedId(2016, (Category)10));
        bfzz((Marker)1);
        bgaa((Marker)1);
        bfzz(true);
        // This list holds five uint values that the base class consumes. It must be kept as one
        // list.
        bfzz(new List<uint>
            {
                2045164282,
                2054875019,
                2055077226,
                2030807201,
                2051979513
            });
    }
}
