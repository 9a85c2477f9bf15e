/*
 * Holds a signed 32-bit number and an optional extra byte, built either from given values or by
 * parsing a reader's bytes. It formats itself according to a format code.
 */
using System;
using System.Buffers.Binary;
using System.Globalization;
internal sealed class EncodedIntegerValue : BaseUnit
{
	public readonly int numericValue;

	public readonly byte extraFlag;

	public EncodedIntegerValue(ByteSource4 source, byte kind, int value)
		: base(source.dohx, kind)
	{
		numericValue = value;
	}

	internal EncodedIntegerValue(Reader reader)
		: base(reader)
	{
		// If the reader's value and the base's differ by the != test, construction fails with
		// ArgumentException.
		if (reader.__nd881e02ef4f36c62ee432b68() != base.__nd881e02ef4f36c62ee432b68())
		{
			throw new ArgumentException();
		}
		// Any result other than 1 from this call is rejected as unsupported.
		if (reader.__nd989965f74dc3a075cc7e37f() != 1)
		{
			throw new NotSupportedException();
		}
		// Reads the first four bytes as a big-endian signed integer; for example, 00 00 01 02
		// gives 258.
		numericValue = BinaryPrimitives.ReadInt32BigEndian(reader.__nd881e02ef4f36c62ee432b68());
		// A fifth byte is optional, and without it extraFlag stays 0.
		if (reader.__nd881e02ef4f36c62ee432b68().Length >= 5)
		{
			extraFlag = reader.__nd881e02ef4f36c62ee432b68()[4];
		}
	}

	public override string ToString(string format, IFormatProvider formatProvider)
	{
		if (string.IsNullOrEmpty(format))
		{
			format = ByteTableFive.bgjq(1554103513);
		}
		if (formatProvider == null)
		{
			formatProvider = CultureInfo.CurrentCulture;
		}
		if (format == StringResolver2.tec(-1667195289) || format == StringResolver2.tec(-1667195273))
		{
			return ByteTableFive.bgjq(1277533251);
		}
		if (format == StringResolver2.tec(-1667195281))
		{
			// If the lookup returns null, the result falls back to the plain number in the chosen
			// culture.
			FormatSpec spec = new FlagSet()[numericValue];
			return spec != null ? spec.cmin(ByteTableFive.bgjq(425613318)) : numericValue.ToString(formatProvider);
		}
		if (format == StringResolver2.tec(-1666974109) || format == StringResolver2.tec(-1666974117))
		{
			return string.Empty;
		}
		// Any other format joins two recursive results, so both inner formats must match an
		// earlier branch to end the recursion.
		return string.Format(ByteTableFive.bgjq(1113804012), ToString(ByteTableFive.bgjq(1952562500), formatProvider), ToString(ByteTableFive.bgjq(213068704), formatProvider));
	}
}
