/*
 * Groups a small prime constant, the BigInteger values one, two and three, and two immutable
 * holders: one pairs a number with a byte array and a count, the other pairs a number with a flag.
 */
using Org.BouncyCastle.Math;

internal static class KeyConstants
{
	public static readonly int SmallPrime = 211;

	private static readonly BigInteger One = BigInteger.One;
	private static readonly BigInteger Two = BigInteger.Two;
	private static readonly BigInteger Three = BigInteger.Three;

	public sealed class NumberPayload
	{
		private readonly BigInteger value;
		private readonly byte[] data;
		private readonly int count;

		internal NumberPayload(BigInteger value, byte[] data, int count)
		{
			this.value = value;
			this.data = data;
			this.count = count;
		}
	}

	public sealed class FlaggedNumber
	{
		private readonly bool flag;
		private readonly BigInteger value;

		/// <summary>
		/// The constructor is private, so only code inside FlaggedNumber can create instances.
		/// </summary>
		private FlaggedNumber(bool flag, BigInteger value)
		{
			this.flag = flag;
			this.value = value;
		}
	}
}
