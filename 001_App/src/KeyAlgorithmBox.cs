/*
 * Pairs a key identifier with an algorithm identifier. The algorithm comes from a BigInteger
 * value, from an existing AlgorithmId, or, together with the key, from a DependencyBinding.
 */
using Microsoft.Extensions.Logging;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;

internal sealed class KeyAlgorithmBox : ValueEquality
{
	private readonly KeyIdentifier keyId;

	private readonly AlgorithmId algorithm;

	public KeyAlgorithmBox(KeyIdentifier identifier, BigInteger value)
	{
		keyId = identifier ?? throw new ArgumentNullException(StringResolver2.tec(-1666950586));
		// The BigInteger is handed to the AlgorithmId constructor without a check here.
		algorithm = new AlgorithmId(value);
	}

	public KeyAlgorithmBox(KeyIdentifier identifier, AlgorithmId algorithmId)
	{
		keyId = identifier ?? throw new ArgumentNullException(StringResolver2.tec(-1666950575));
		algorithm = algorithmId ?? throw new ArgumentNullException(StringResolver2.tec(-1666950564));
	}

	public KeyAlgorithmBox(DependencyBinding binding)
	{
		// Both values come from the binding, and they are stored without the null checks that the
		// other constructors apply.
		keyId = binding.duav();
		algorithm = binding.duau();
	}
}
