/*
 * Holds a curve and an encoding, built either from a piece (normalized, with its encoding derived)
 * or from a curve and an existing encoding, both required.
 */
using System;

internal sealed class DerKeyHolder : ValueEquality
{
    private readonly ByteBlob2 encoded;
    private readonly CurveBase curve;
    private Piece piece;

    public DerKeyHolder(Piece piece, bool compressed)
    {
        curve = piece.GetCurve();
        this.piece = piece.Normalize();
        // The encoding is taken from the piece argument as passed in, not from the normalized
        // value stored in the field.
        encoded = new KeyFactory2(piece.GetEncoded(compressed));
    }

    public DerKeyHolder(CurveBase curve, ByteBlob2 encoded)
    {
        if (curve == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666488327));
        }
        this.curve = curve;
        piece = null;
        if (encoded == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666488444));
        }
        this.encoded = encoded;
    }
}
