/*
 * Holds a modulus, an order and curve information as readonly values fixed at construction, with
 * no null or range checks.
 */
using System;
internal sealed class DomainParameters5
{
	protected readonly Org.BouncyCastle.Math.BigInteger modulus;

	protected readonly Org.BouncyCastle.Math.BigInteger order;

	protected readonly nmx curveInfo;

	public DomainParameters5(Org.BouncyCastle.Math.BigInteger modulus, Org.BouncyCastle.Math.BigInteger order, nmx curveInfo)
	{
		this.modulus = modulus;
		this.order = order;
		this.curveInfo = curveInfo;
	}
}
