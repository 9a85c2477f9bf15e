/*
 * Gives records value equality: two records are equal when the Type value fykv and all eleven
 * fields match. GetHashCode reads the same members, so equal records always produce equal hashes.
 * The protected constructor copies every field from another instance, and ToString builds its text
 * from cached strings and a helper.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;

internal sealed partial class KeyRecord : IEquatable<KeyRecord>
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly Guid id;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly Guid ownerId;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly Guid? parentId;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly Guid? groupId;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string name;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly Guid? referenceId;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly DateTimeOffset createdAt;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly DateTimeOffset? expiresAt;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly long? sequence;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string keyValue;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string description;

	/// <summary>
	/// Copies the fields one by one; the strings are shared, not duplicated.
	/// </summary>
	protected KeyRecord(KeyRecord other)
	{
		id = other.id;
		ownerId = other.ownerId;
		parentId = other.parentId;
		groupId = other.groupId;
		name = other.name;
		referenceId = other.referenceId;
		createdAt = other.createdAt;
		expiresAt = other.expiresAt;
		sequence = other.sequence;
		keyValue = other.keyValue;
		description = other.description;
	}

	public override string ToString()
	{
		// Starts with one cached string and appends a second, then __n833828ca4ce2c12527292dba
		// appends members. A space goes before the closing brace only when that helper returns
		// true.
		StringBuilder stringBuilder = new StringBuilder(StringCache.LookupString(-1645109480));
		stringBuilder.Append(StringCache.LookupString(-1645058450));
		if (__n833828ca4ce2c12527292dba(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	public static bool operator !=(KeyRecord left, KeyRecord right)
	{
		return !(left == right);
	}

	/// <summary>
	/// Reference equality covers the case where both sides are null. A null left side with a
	/// non-null right side gives false. Otherwise Equals decides, and it also handles a null right
	/// side.
	/// </summary>
	public static bool operator ==(KeyRecord left, KeyRecord right)
	{
		if ((object)left == right)
		{
			return true;
		}
		if ((object)left != null)
		{
			return left.Equals(right);
		}
		return false;
	}

	/// <summary>
	/// Starts from the hash of fykv, then multiplies by -1521134295 and adds each field's hash in
	/// declaration order. A null nullable or string field contributes 0.
	/// </summary>
	public override int GetHashCode()
	{
		return ((((((((((EqualityComparer<Type>.Default.GetHashCode(fykv) * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(id)) * -1521134295 + EqualityComparer<Guid>.Default.GetHashCode(ownerId)) * -1521134295 + EqualityComparer<Guid?>.Default.GetHashCode(parentId)) * -1521134295 + EqualityComparer<Guid?>.Default.GetHashCode(groupId)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(name)) * -1521134295 + EqualityComparer<Guid?>.Default.GetHashCode(referenceId)) * -1521134295 + EqualityComparer<DateTimeOffset>.Default.GetHashCode(createdAt)) * -1521134295 + EqualityComparer<DateTimeOffset?>.Default.GetHashCode(expiresAt)) * -1521134295 + EqualityComparer<long?>.Default.GetHashCode(sequence)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(keyValue)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(description);
	}

	public override bool Equals(object obj)
	{
		// Any object that is not a KeyRecord, null included, becomes null through the as cast and
		// compares unequal.
		return Equals(obj as KeyRecord);
	}

	public bool Equals(KeyRecord other)
	{
		if ((object)this == other)
		{
			return true;
		}
		// Compares fykv first, then every field in declaration order. Strings use ordinal
		// equality, and two null nullable fields count as equal.
		if ((object)other != null && fykv == other.fykv && EqualityComparer<Guid>.Default.Equals(id, other.id) && EqualityComparer<Guid>.Default.Equals(ownerId, other.ownerId) && EqualityComparer<Guid?>.Default.Equals(parentId, other.parentId) && EqualityComparer<Guid?>.Default.Equals(groupId, other.groupId) && EqualityComparer<string>.Default.Equals(name, other.name) && EqualityComparer<Guid?>.Default.Equals(referenceId, other.referenceId) && EqualityComparer<DateTimeOffset>.Default.Equals(createdAt, other.createdAt) && EqualityComparer<DateTimeOffset?>.Default.Equals(expiresAt, other.expiresAt) && EqualityComparer<long?>.Default.Equals(sequence, other.sequence) && EqualityComparer<string>.Default.Equals(keyValue, other.keyValue))
		{
			return EqualityComparer<string>.Default.Equals(description, other.description);
		}
		return false;
	}
}
