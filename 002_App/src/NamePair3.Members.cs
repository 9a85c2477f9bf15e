using System;
using System.Text;

internal sealed partial class NamePair3
{
	/// <summary>
	/// The record's equality contract: Equals and GetHashCode take only pairs of this exact type as
	/// equal.
	/// </summary>
	private Type fyki => typeof(NamePair3);

	/// <summary>
	/// Appends the two names for ToString, first then second; there are always members to show.
	/// </summary>
	private bool eela(StringBuilder builder)
	{
		builder.Append(_first);
		builder.Append(", ");
		builder.Append(_second);
		return true;
	}
}
