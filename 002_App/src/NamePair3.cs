/*
 * Immutable pair of two strings with value equality; equality and hashing also include the fyki
 * Type, so pairs with equal strings but different fyki values are unequal.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal sealed partial class NamePair3 : IEquatable<NamePair3>
{
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly string _first;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly string _second;

	public NamePair3(string first, string second)
	{
		_first = first;
		_second = second;
	}

	/// <summary>
	/// Copies both strings from an existing pair.
	/// </summary>
	private NamePair3(NamePair3 original)
	{
		_first = original._first;
		_second = original._second;
	}

	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder(StringCache.LookupString(-1645110916));
		stringBuilder.Append(StringCache.LookupString(-1645058450));
		// The space before the closing brace is added only when eela returns true.
		if (eela(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	public static bool operator !=(NamePair3 left, NamePair3 right)
	{
		return !(left == right);
	}

	public static bool operator ==(NamePair3 left, NamePair3 right)
	{
		// The same reference, including both null, is equal; a null left with a non-null right is
		// unequal; otherwise Equals decides and handles a null right.
		if ((object?)left == right)
		{
			return true;
		}
		if ((object?)left == null)
		{
			return false;
		}
		return left.Equals(right);
	}

	public override int GetHashCode()
	{
		// Starts from fyki's hash, then for each string multiplies the running value by
		// -1521134295 and adds that string's hash; a null string adds 0.
		return (EqualityComparer<Type>.Default.GetHashCode(fyki) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_first)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(_second);
	}

	public override bool Equals(object obj)
	{
		return Equals(obj as NamePair3);
	}

	public bool Equals(NamePair3 other)
	{
		if ((object)this == other)
		{
			return true;
		}
		// fyki is compared before the strings; string comparison is ordinal, and two nulls count
		// as equal.
		if ((object)other != null && fyki == other.fyki && EqualityComparer<string>.Default.Equals(_first, other._first))
		{
			return EqualityComparer<string>.Default.Equals(_second, other._second);
		}
		return false;
	}
}
