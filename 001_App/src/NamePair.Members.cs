using System;
using System.Text;

internal sealed partial class NamePair
{
	/// <summary>
	/// The record's equality contract: Equals and GetHashCode take only pairs of this exact type as
	/// equal.
	/// </summary>
	private Type dsxc => typeof(NamePair);

	/// <summary>
	/// Appends the two names for ToString, the method's then the property's; there are always
	/// members to show.
	/// </summary>
	private bool abcq(StringBuilder builder)
	{
		builder.Append(methodName);
		builder.Append(", ");
		builder.Append(propertyName);
		return true;
	}
}
