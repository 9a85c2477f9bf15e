/*
 * Bundles a signer, a payload, a key identifier and a primary value into one ValueEquality object
 * whose fields are set only by its constructor.
 */
using System;

internal sealed class PanelContext : ValueEquality
{
    private readonly SignerBinding signer;

    private readonly TaggedPayload payload;

    private readonly KeyIdentifier keyIdentifier;

    private readonly Primary primary;

    public PanelContext(SignerBinding signer, TaggedPayload payload, KeyIdentifier keyIdentifier, Primary primary)
    {
        // signer and payload are required and are checked in that order, so a null signer is
        // reported even when payload is also null; keyIdentifier and primary may be null.
        if (signer == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666945534));
        }
        this.signer = signer;
        if (payload == null)
        {
            throw new ArgumentNullException(StringResolver2.tec(-1666945523));
        }
        this.payload = payload;
        this.keyIdentifier = keyIdentifier;
        this.primary = primary;
    }
}
