/*
 * Pairs a required object identifier with required parameters, and also declares a static holder
 * of byte tables keyed by int.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal sealed class OidParameterPair : ValueEquality
{
	private readonly ObjectIdentifier identifier;
	private readonly BoxCollection4 parameters;

	public OidParameterPair(ObjectIdentifier identifier, BoxCollection4 parameters)
	{
		// The ?? throw form rejects a null for either argument before the instance is usable, so
		// no pair exists with a missing part.
		this.identifier = identifier ?? throw new ArgumentNullException(StringResolver2.tec(-1666972494));
		this.parameters = parameters ?? throw new ArgumentNullException(StringResolver2.tec(-1666972483));
	}
}

internal static class SecondaryKeyTable3
{
	private static readonly List<byte> seed;
	private static readonly Dictionary<int, byte[]> primaryEntries;
	private static readonly Dictionary<int, byte[]> secondaryEntries;
	private static readonly Dictionary<int, byte[]> resolvedEntries;
	private static readonly UnicodeEncoding encoding;

	/// <summary>
	/// Follows the same layout as the other key table: a 16-entry seed list, three maps, a UTF-16
	/// encoder, and one key registered with a 16-byte primary and an 8-byte secondary entry.
	/// </summary>
	static SecondaryKeyTable3()
	{
		seed = new List<byte>(new byte[16]);
		primaryEntries = new Dictionary<int, byte[]>();
		secondaryEntries = new Dictionary<int, byte[]>();
		resolvedEntries = new Dictionary<int, byte[]>();
		encoding = new UnicodeEncoding();
		secondaryEntries[1198120977] = new byte[8];
		primaryEntries[1198120977] = new byte[16];
	}
}
