/*
 * Value-style pair of two names plus a Type member, dsxc, with equality over all three. The == and
 * != operators, Equals and GetHashCode all use the same three members, so equal pairs hash alike.
 * ToString wraps the members written by abcq in braces.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

internal sealed partial class NamePair : IEquatable<NamePair>
{
	public NamePair(string methodName, string propertyName)
	{
		this.methodName = methodName;
		this.propertyName = propertyName;
	}

	public override string ToString()
	{
		// The builder starts with a resolved prefix and one more resolved piece. abcq then appends
		// the members and returns whether it wrote any, and only then is a space added before the
		// closing brace.
		StringBuilder stringBuilder = new StringBuilder(StringResolver2.tec(-1666940742));
		stringBuilder.Append(StringResolver2.tec(-1666934675));
		bool flag = this.abcq(stringBuilder);
		if (flag)
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	public static bool operator ==(NamePair info1, NamePair info2)
	{
		// The reference check covers two nulls, which count as equal. A null left operand with a
		// non-null right operand gives false without calling Equals.
		bool flag = ReferenceEquals(info1, info2);
		bool result;
		if (flag)
		{
			result = true;
		}
		else
		{
			bool flag2 = info1 is not null;
			if (flag2)
			{
				result = info1.Equals(info2);
			}
			else
			{
				result = false;
			}
		}
		return result;
	}

	public override int GetHashCode()
	{
		// Combines the three hashes as (h1*k + h2)*k + h3 with k = -1521134295, letting int
		// overflow wrap. A null name contributes 0 through the default comparer.
		return (((EqualityComparer<Type>.Default.GetHashCode(this.dsxc) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.methodName)) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(this.propertyName);
	}

	public override bool Equals(object obj)
	{
		// Any object that is not a NamePair becomes null and compares unequal.
		return this.Equals(obj as NamePair);
	}

	public bool Equals(NamePair other)
	{
		bool flag = ReferenceEquals(this, other);
		// dsxc is compared with ==, and the names are compared case-sensitively and ordinally by
		// the default string comparer.
		return flag || (other is not null && this.dsxc == other.dsxc && EqualityComparer<string>.Default.Equals(this.methodName, other.methodName) && EqualityComparer<string>.Default.Equals(this.propertyName, other.propertyName));
	}

	/// <summary>
	/// Copies only the two name fields.
	/// </summary>
	private NamePair(NamePair original)
	{
		this.methodName = original.methodName;
		this.propertyName = original.propertyName;
	}

	public static bool operator !=(NamePair info1, NamePair info2)
	{
		// Defined through ==, so == and != never disagree.
		return !(info1 == info2);
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string methodName;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string propertyName;
}
