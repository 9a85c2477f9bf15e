using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;

internal readonly partial struct Token3 : IComparable2<Token3>, Handler
{
	/// <summary>
	/// Shared default definition for the Token unit.
	/// </summary>
	public static readonly UnitDefinition<Token3> Default = new UnitDefinition<Token3>(UnitCode.Token, ChecksumTables2.abdg(1182326565), ChecksumTables2.abdg(964843524));

	public override string ToString()
	{
		return __nfe543e201dd7e4dfc65b411c();
	}
}
