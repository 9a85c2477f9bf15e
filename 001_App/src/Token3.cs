/*
 * Unit type whose Default definition pairs UnitCode.Token with two values from
 * ChecksumTables2.abdg. Its text form is the name that GetName returns.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;

internal readonly partial struct Token3 : IUnitBase<Token3>, INamedResource
{
	public static readonly UnitDefinition<Token3> Default = new UnitDefinition<Token3>(UnitCode.Token, ChecksumTables2.abdg(1182326565), ChecksumTables2.abdg(964843524));

	public override string ToString()
	{
		return this.GetName();
	}
}
