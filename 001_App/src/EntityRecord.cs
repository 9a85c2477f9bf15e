using System;
using System.Collections.Generic;

/// <summary>
/// Record where nearly every value is nullable, so null means the field was never filled, not zero.
/// </summary>
internal sealed class EntityRecord
{
	/// <summary>
	/// Raw bytes kept beside the typed fields; nothing shown keeps the two consistent.
	/// </summary>
	private byte[] rawData;

	private long? longValue;

	private Guid? guid1;

	private Guid? guid2;

	private Guid? guid3;

	private Guid? guid4;

	private string text1;

	private double? double1;

	private double? double2;

	private double? double3;

	private double? double4;

	private float? float1;

	private float? float2;

	private float? float3;

	private string text2;

	private Guid? guid5;

	private Guid? guid6;

	private Guid? guid7;

	private Guid? guid8;

	private Guid? guid9;

	private Guid? guid10;

	private float? float4;

	private float? float5;

	private float? float6;

	private float? float7;

	private int? int1;

	private int? int2;

	private DateTimeOffset? date1;

	private DateTimeOffset? date2;

	private float? float8;

	/// <summary>
	/// The maps are keyed by int and start out null, not empty.
	/// </summary>
	private Dictionary<int, byte> byteMap;

	private Dictionary<int, double> doubleMap1;

	private Dictionary<int, double> doubleMap2;

	private Dictionary<int, double> doubleMap3;

	private RenderMode? renderMode;

	private EntityKind? entityKind;

	private string text3;
}
