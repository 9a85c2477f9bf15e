/// <summary>
/// Groups parameters, a certificate store, key material and one value.
/// </summary>
internal sealed class KeyMaterial5
{
	private BigIntegerParameters parameters;

	private CertificateStore certificateStore;

	private KeyMaterial8 keyMaterial;

	private Org.BouncyCastle.Math.BigInteger value;
}
