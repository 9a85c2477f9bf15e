/*
 * Wraps a string as a key whose equality goes through Formatter2.bwgq and whose hash is ordinal
 * and ignores case. The private constructor can check the name with Formatter2.dwjd and passes the
 * result, as 1 or 0, to Assertions.cnfu.
 */
using System;

internal readonly struct Link2 : IEquatable<Link2>, IKey
{
	private Link2(string name, bool validate)
	{
		this.value = name;
		string text = name;
		// When validate is false the check is skipped and 0 is passed on.
		bool flag = validate && Formatter2.dwjd(text, StringResolver2.tec(-1666976329));
		int num;
		if (flag)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		int num2 = num;
		string entry = text;
		int num3 = num2;
		Assertions.cnfu(entry, num3, StringResolver2.tec(-1666574738));
	}

	public bool Equals(Link2 other)
	{
		return Formatter2.bwgq(this.value, other.value);
	}

	public override bool Equals(object obj)
	{
		bool result;
		// Null and boxed values of other types compare unequal.
		if (obj is Link2)
		{
			Link2 link = (Link2)obj;
			result = this.Equals(link);
		}
		else
		{
			result = false;
		}
		return result;
	}

	public override int GetHashCode()
	{
		// A null value hashes to zero.
		bool flag = this.value != null;
		int result;
		if (flag)
		{
			result = StringComparer.OrdinalIgnoreCase.GetHashCode(this.value);
		}
		else
		{
			result = 0;
		}
		return result;
	}

	public override string ToString()
	{
		string text = this.value;
		return text;
	}

	private readonly string value;
}
