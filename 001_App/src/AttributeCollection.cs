/*
 * Holds an ordered map from ObjectIdentifier to TypeHandler, where each TypeHandler carries a
 * criticality flag and a content value. The dictionary gives lookup by identifier, and the
 * parallel order list keeps the sequence in which identifiers were added. The private constructor
 * parses a BoxCollection2 of entries. The public constructors build the map from a caller's
 * dictionary or from two parallel lists. The class also exposes a set of shared identifiers,
 * created once when the type is first used.
 */
using System;
using System.Collections.Generic;

internal sealed class AttributeCollection : ValueEquality
{
	/// <summary>
	/// Lists every key of entries exactly once, in insertion order, so the two collections stay in
	/// step.
	/// </summary>
	private readonly List<ObjectIdentifier> order;

	private readonly Dictionary<ObjectIdentifier, TypeHandler> entries = new Dictionary<ObjectIdentifier, TypeHandler>();

	private AttributeCollection(BoxCollection2 sequence)
	{
		order = new List<ObjectIdentifier>();
		// Each item must itself be a sequence of 2 or 3 elements: the identifier first, an
		// optional boolean in the middle, and the content last.
		foreach (ValueEquality item in sequence)
		{
			BoxCollection2 entry = BoxCollection2.GetInstance(item);
			// For a 2-element entry the content is entry[1] and the flag is false; for a 3-element
			// entry entry[1] is the flag and entry[2] is the content.
			if (entry.Count < 2 || entry.Count > 3)
			{
				throw new ArgumentException(StringResolver2.Get(-1666945512) + entry.Count.ToString());
			}
			ObjectIdentifier oid = ObjectIdentifier.GetInstance(entry[0]);
			// The Count check short-circuits, so for 2 elements entry[1] is never read as a
			// boolean.
			bool critical = entry.Count == 3 && Formatter3.GetInstance(entry[1]).IsTrue();
			ByteBlob2 content = ByteBlob2.GetInstance(entry[entry.Count - 1]);
			// A repeated identifier is rejected before anything is added for that entry.
			if (entries.ContainsKey(oid))
			{
				throw new ArgumentException(StringResolver2.Get(-1666470159) + oid?.ToString());
			}
			entries.Add(oid, new TypeHandler(critical, content));
			order.Add(oid);
		}
	}

	public AttributeCollection(IList<ObjectIdentifier> ordering, IDictionary<ObjectIdentifier, TypeHandler> values)
	{
		if (ordering == null)
		{
			// With no explicit ordering, the order is whatever order values.Keys enumerates.
			order = new List<ObjectIdentifier>(values.Keys);
		}
		else
		{
			order = new List<ObjectIdentifier>(ordering);
		}
		// Every identifier in the ordering must be a key of values, or the lookup fails; a
		// repeated identifier makes Dictionary.Add throw. Keys of values that are missing from the
		// ordering are left out.
		foreach (ObjectIdentifier oid in order)
		{
			entries.Add(oid, values[oid]);
		}
	}

	/// <summary>
	/// Pairs identifiers[i] with values[i]. Extra values are ignored, too few make the index lookup
	/// fail, and duplicate identifiers make Add throw.
	/// </summary>
	public AttributeCollection(IList<ObjectIdentifier> identifiers, IList<TypeHandler> values)
	{
		order = new List<ObjectIdentifier>(identifiers);
		int index = 0;
		foreach (ObjectIdentifier oid in order)
		{
			entries.Add(oid, values[index++]);
		}
	}

	public static readonly ObjectIdentifier Identifier1 = new ObjectIdentifier(StringResolver2.Get(-1666474098));

	public static readonly ObjectIdentifier Identifier2 = new ObjectIdentifier(StringResolver2.Get(-1666474083));

	public static readonly ObjectIdentifier Identifier3 = new ObjectIdentifier(StringResolver2.Get(-1666474067));

	public static readonly ObjectIdentifier Identifier4 = new ObjectIdentifier(StringResolver2.Get(-1666474051));

	public static readonly ObjectIdentifier Identifier5 = new ObjectIdentifier(StringResolver2.Get(-1666474163));

	public static readonly ObjectIdentifier Identifier6 = new ObjectIdentifier(StringResolver2.Get(-1666474147));

	public static readonly ObjectIdentifier Identifier7 = new ObjectIdentifier(StringResolver2.Get(-1666474131));

	public static readonly ObjectIdentifier Identifier8 = new ObjectIdentifier(StringResolver2.Get(-1666474115));

	public static readonly ObjectIdentifier Identifier9 = new ObjectIdentifier(StringResolver2.Get(-1666474227));

	public static readonly ObjectIdentifier Identifier10 = new ObjectIdentifier(StringResolver2.Get(-1666474211));

	public static readonly ObjectIdentifier Identifier11 = new ObjectIdentifier(StringResolver2.Get(-1666474195));

	public static readonly ObjectIdentifier Identifier12 = new ObjectIdentifier(StringResolver2.Get(-1666474179));

	public static readonly ObjectIdentifier Identifier13 = new ObjectIdentifier(StringResolver2.Get(-1666474291));

	public static readonly ObjectIdentifier Identifier14 = new ObjectIdentifier(StringResolver2.Get(-1666474275));

	public static readonly ObjectIdentifier Identifier15 = new ObjectIdentifier(StringResolver2.Get(-1666474259));

	public static readonly ObjectIdentifier Identifier16 = new ObjectIdentifier(StringResolver2.Get(-1666474243));

	public static readonly ObjectIdentifier Identifier17 = new ObjectIdentifier(StringResolver2.Get(-1666474355));

	public static readonly ObjectIdentifier Identifier18 = new ObjectIdentifier(StringResolver2.Get(-1666474339));

	public static readonly ObjectIdentifier Identifier19 = new ObjectIdentifier(StringResolver2.Get(-1666474323));

	public static readonly ObjectIdentifier Identifier20 = new ObjectIdentifier(StringResolver2.Get(-1666474307));

	public static readonly ObjectIdentifier Identifier21 = new ObjectIdentifier(StringResolver2.Get(-1666474419));

	public static readonly ObjectIdentifier Identifier22 = new ObjectIdentifier(StringResolver2.Get(-1666474403));

	public static readonly ObjectIdentifier Identifier23 = new ObjectIdentifier(StringResolver2.Get(-1666474387));

	/// <summary>
	/// Identifiers 24 to 29 are built as branches of ObjectIds.BranchFirst rather than parsed from
	/// a full string.
	/// </summary>
	public static readonly ObjectIdentifier Identifier24 = ObjectIds.BranchFirst.Branch(StringResolver2.Get(-1666946809));

	public static readonly ObjectIdentifier Identifier25 = ObjectIds.BranchFirst.Branch(StringResolver2.Get(-1666980789));

	public static readonly ObjectIdentifier Identifier26 = ObjectIds.BranchFirst.Branch(StringResolver2.Get(-1666946857));

	public static readonly ObjectIdentifier Identifier27 = ObjectIds.BranchFirst.Branch(StringResolver2.Get(-1666946849));

	public static readonly ObjectIdentifier Identifier28 = ObjectIds.BranchFirst.Branch(StringResolver2.Get(-1666946928));

	public static readonly ObjectIdentifier Identifier29 = ObjectIds.BranchFirst.Branch(StringResolver2.Get(-1666946919));

	public static readonly ObjectIdentifier Identifier30 = new ObjectIdentifier(StringResolver2.Get(-1666474371));

	/// <summary>
	/// Shares the ObjectIds.BranchSecond instance itself rather than a copy.
	/// </summary>
	public static readonly ObjectIdentifier Identifier31 = ObjectIds.BranchSecond;

	public static readonly ObjectIdentifier Identifier32 = new ObjectIdentifier(StringResolver2.Get(-1666474483));

	public static readonly ObjectIdentifier Identifier33 = new ObjectIdentifier(StringResolver2.Get(-1666474467));

	public static readonly ObjectIdentifier Identifier34 = new ObjectIdentifier(StringResolver2.Get(-1666474451));

	public static readonly ObjectIdentifier Identifier35 = new ObjectIdentifier(StringResolver2.Get(-1666474435));

	public static readonly ObjectIdentifier Identifier36 = new ObjectIdentifier(StringResolver2.Get(-1666481715));

	public static readonly ObjectIdentifier Identifier37 = new ObjectIdentifier(StringResolver2.Get(-1666481699));
}
