/*
 * Holds two ModularElement values, r and s, built either by reading both from one PushbackStream
 * or from two BigIntegers.
 */
using System;

internal sealed class KeyPairValues : RendererBase, IDomainParameters
{
	private readonly ModularElement rValue;

	private readonly ModularElement sValue;

	public KeyPairValues(PushbackStream ecParams)
	{
		// r must be read before s, because both reads consume the same stream.
		rValue = new ModularElement(ecParams);
		sValue = new ModularElement(ecParams);
	}

	public KeyPairValues(Org.BouncyCastle.Math.BigInteger R, Org.BouncyCastle.Math.BigInteger S)
	{
		rValue = new ModularElement(R);
		sValue = new ModularElement(S);
	}
}
