/*
 * Builds its BoundedBuffer base from ecb and coxu(pkcs7), and keeps pkcs7 itself in
 * _pkcs7Transform.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

#nullable disable
internal sealed partial class ServiceBinding4 : BoundedBuffer
{
    private readonly IntegerPairKey _pkcs7Transform;

    public ServiceBinding4(KeyMaterial8 ecb, IntegerPairKey pkcs7) : base(ecb, coxu(pkcs7))
    {
        _pkcs7Transform = pkcs7;
    }
}
