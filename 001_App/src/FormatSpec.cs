/*
 * Immutable descriptor that pairs a code, a name, a byte source and a variant byte, all checked in
 * the constructor. It formats through IFormattable. One format key yields the name alone, another
 * yields a fixed resource string, and any other key composes the results of two nested ToString
 * calls into one template.
 */
using System;
using System.Globalization;

internal sealed class FormatSpec : IFormattable
{
	internal FormatSpec(int code, string name, ByteSource4 source, byte variant)
	{
		// A zero code, a null or empty name, or the dohy source throws an ArgumentException with
		// no message.
		bool flag = code == 0 || string.IsNullOrEmpty(name) || source == ByteSource4.dohy;
		if (flag)
		{
			throw new ArgumentException();
		}
		this.Code = code;
		this.Name = name;
		this.Source = source;
		this.Variant = variant;
	}

	public override string ToString()
	{
		string result = this.ToString(ResourceStrings4.bkhn(944812263), CultureInfo.CurrentCulture);
		return result;
	}

	public string ToString(string format, IFormatProvider formatProvider)
	{
		bool flag = string.IsNullOrEmpty(format);
		// A null or empty format falls back to a default key, and a null provider falls back to
		// the current culture, so callers may pass either.
		if (flag)
		{
			format = ResourceStrings4.bkhn(1519567103);
		}
		bool flag2 = formatProvider == null;
		if (flag2)
		{
			formatProvider = CultureInfo.CurrentCulture;
		}
		string text = format;
		string result2;
		if (!(text == StringResolver2.tec(-1667195289)))
		{
			if (!(text == StringResolver2.tec(-1667195281)))
			{
				// Each of the two nested calls runs back through this same switch with its own
				// format key.
				result2 = string.Format(ResourceStrings4.bkhn(274755056), this.ToString(ResourceStrings4.bkhn(669540424), formatProvider), this.ToString(ResourceStrings4.bkhn(1761344814), formatProvider));
			}
			else
			{
				result2 = this.Name;
			}
		}
		else
		{
			result2 = ResourceStrings4.bkhn(1912285470);
		}
		return result2;
	}

	public readonly int Code;

	public readonly string Name;

	public readonly ByteSource4 Source;

	public readonly byte Variant;
}
