/*
 * Groups a schema's settings into collections that start empty, so entries can be added without
 * null checks.
 */
using System;
using System.Collections.Generic;

internal sealed class SchemaTable : SchemaBase
{
	/// <summary>
	/// Unlike the collections, this flag can be changed after construction.
	/// </summary>
	public bool IsLittleEndian { get; set; }

	public List<ParameterDescriptor> Scalars { get; init; } = new List<ParameterDescriptor>();

	public List<State> States { get; init; } = new List<State>();

	public List<BitSwitchSettings> Flags { get; init; } = new List<BitSwitchSettings>();

	/// <summary>
	/// Each tuple pairs a channel kind and a uint key with a byte; a list permits duplicate pairs.
	/// </summary>
	public List<Tuple<ChannelKind, uint, byte>> ResponseSizes { get; init; } = new List<Tuple<ChannelKind, uint, byte>>();

	/// <summary>
	/// Keys are unique, so calling Add with an existing key throws.
	/// </summary>
	public Dictionary<uint, TimeSpan> BroadcastIntervals { get; init; } = new Dictionary<uint, TimeSpan>();

	public List<BiDiOnOff> BiDiOnOffs { get; init; } = new List<BiDiOnOff>();

	public List<BiDiScalar> BiDiScalars { get; init; } = new List<BiDiScalar>();

	public List<BiDiComplex> BiDiComplexes { get; init; } = new List<BiDiComplex>();

	public List<NamedBlob> BiDiSpecialFunctions { get; init; } = new List<NamedBlob>();
}
