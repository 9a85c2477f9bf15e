/*
 * A base for public keys that hold a curve object identifier and a big-integer value. The value is
 * read from a binary input, decoded from a point, or passed in directly.
 */
using Org.BouncyCastle.Math;

internal abstract partial class PublicKeyBase : ProcessorBase, IAgreementEngine
{
    private readonly ObjectIdentifier _curveOid;
    private readonly BigInteger _value;

    protected PublicKeyBase(BinaryInput input)
    {
        // The curve identifier is read before the value, so the input must hold them in that
        // order.
        _curveOid = ObjectIdentifier.From((object)ReadCurveOid(input));
        _value = new AgreementEngine(input).ReadValue();
    }

    protected PublicKeyBase(ObjectIdentifier curveOid, Piece point)
    {
        _value = AgreementEngine.ReadValue(point);
        _curveOid = curveOid;
    }

    protected PublicKeyBase(ObjectIdentifier curveOid, BigInteger value)
    {
        _value = value;
        _curveOid = curveOid;
    }
}
