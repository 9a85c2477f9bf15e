/*
 * Holds several small types: an adapter that keeps a processor, a settings record filled from a
 * tag-keyed dictionary, a scheduler host configured in its constructor, a registry that registers
 * two handlers under one profile id, and a key that compares lists of signing entries by content.
 * The settings constructor copies only the tags present in its dictionary. The key's equality and
 * hash both walk its item list in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class TrnAdapter : EvaluatorBase
{
    private readonly ProcessorBase3 processor;
    public TrnAdapter(ProcessorBase3 operation)
    {
        processor = operation;
    }
}
internal sealed partial class SettingsRecord
{
    /// <summary>
    /// The range lists are readonly references only, so outside code can still add to or clear
    /// their contents.
    /// </summary>
    public readonly List<Tuple<uint, uint>> firstRanges = new List<Tuple<uint, uint>>(0);
    public readonly List<Tuple<uint, uint>> secondRanges = new List<Tuple<uint, uint>>(0);
    public readonly List<Tuple<uint, uint>> thirdRanges = new List<Tuple<uint, uint>>(0);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool firstFlag;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private readonly bool secondFlag;
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private uint numericValue;
    public readonly List<Tuple<uint, uint>> fourthRanges = new List<Tuple<uint, uint>>(0);
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private byte byteValue;
    public SettingsRecord()
    {
    }
    /// <summary>
    /// Every tag is optional, and a missing key leaves its default: false, 0 or an empty list. The
    /// casts unbox, so each stored object must be exactly a byte, uint or List of uint pairs, or an
    /// InvalidCastException is thrown. For the flags only the byte 1 gives true, so 0 or 2 gives
    /// false.
    /// </summary>
    public SettingsRecord(Dictionary<ushort, object> p)
    {
        if (p.ContainsKey(TagRegistry.FirstFlagTag.Id))
            SetValue((byte)p[TagRegistry.FirstFlagTag.Id] == 1);
        if (p.ContainsKey(TagRegistry.SecondFlagTag.Id))
            secondFlag = (byte)p[TagRegistry.SecondFlagTag.Id] == 1;
        if (p.ContainsKey(TagRegistry.NumericTag.Id))
            SetValue((uint)p[TagRegistry.NumericTag.Id]);
        if (p.ContainsKey(TagRegistry.FirstRangesTag.Id))
        {
            List<Tuple<uint, uint>> list = (List<Tuple<uint, uint>>)p[TagRegistry.FirstRangesTag.Id];
            // Each pair is added to this record's own list, so later changes to the caller's list
            // do not reach this record.
            foreach (Tuple<uint, uint> item in list)
                firstRanges.Add(new Tuple<uint, uint>(item.Item1, item.Item2));
        }

        if (p.ContainsKey(TagRegistry.SecondRangesTag.Id))
        {
            List<Tuple<uint, uint>> list = (List<Tuple<uint, uint>>)p[TagRegistry.SecondRangesTag.Id];
            foreach (Tuple<uint, uint> item in list)
                secondRanges.Add(new Tuple<uint, uint>(item.Item1, item.Item2));
        }

        if (p.ContainsKey(TagRegistry.ThirdRangesTag.Id))
        {
            List<Tuple<uint, uint>> list = (List<Tuple<uint, uint>>)p[TagRegistry.ThirdRangesTag.Id];
            foreach (Tuple<uint, uint> item in list)
                thirdRanges.Add(new Tuple<uint, uint>(item.Item1, item.Item2));
        }

        if (p.ContainsKey(TagRegistry.FourthRangesTag.Id))
        {
            List<Tuple<uint, uint>> list = (List<Tuple<uint, uint>>)p[TagRegistry.FourthRangesTag.Id];
            foreach (Tuple<uint, uint> item in list)
                fourthRanges.Add(new Tuple<uint, uint>(item.Item1, item.Item2));
        }

        if (p.ContainsKey(TagRegistry.ByteValueTag.Id))
            SetValue((byte)p[TagRegistry.ByteValueTag.Id]);
    }
}
internal sealed partial class BufferedCollectionHost : BatchScheduler<System.Collections.ObjectModel.Collection<LabeledRecord>>
{
    public byte defaultLevel = 143;
    public byte mode;
    public RenderOptions firstOptions;
    public LayoutOptions secondOptions;
    public BufferedCollectionHost() : base(25)
    {
        SetRetryCount(1000);
        SetTimeout(200);
        SetDelay(100);
    }
}
internal sealed class HandlerRegistry8 : RegistryBase
{
    public HandlerRegistry8() : base((ProfileId)18011)
    {
        // Each handler gets its own new DefaultContext rather than a shared one.
        Register((EvaluatorBase)new DelegatingSource(new DefaultContext()));
        Register((TableAccessor)new ValueHolder8(new DefaultContext()));
    }
}
internal sealed partial class ItemListKey
{
    private static readonly List<string> lookupValues = new List<string> { StringCache.LookupString(-1644946364), StringCache.LookupString(-1644945966), StringCache.LookupString(-1645082670) };
    private readonly IList<SigningKeyEntry> items;
    public ItemListKey(IList<SigningKeyEntry> E6)
    {
        // Normalize receives a fresh copy, so it never works on the caller's list.
        items = Normalize(new List<SigningKeyEntry>(E6));
    }
    /// <summary>
    /// Equality is by content and order: both lists must have the same count and pairwise equal
    /// entries, so [a, b] and [b, a] differ. The static object.Equals used in the loop treats two
    /// null entries as equal.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (this == obj)
            return true;
        if (!(obj is ItemListKey other))
            return false;
        IList<SigningKeyEntry> mine = GetItems();
        IList<SigningKeyEntry> theirs = other.GetItems();
        if (mine.Count != theirs.Count)
            return false;
        IEnumerator<SigningKeyEntry> left = mine.GetEnumerator();
        IEnumerator<SigningKeyEntry> right = theirs.GetEnumerator();
        while (left.MoveNext())
        {
            // The counts were already checked to be equal, so right cannot run out before left.
            right.MoveNext();
            if (!Equals(left.Current, right.Current))
                return false;
        }

        return true;
    }
    public override int GetHashCode()
    {
        // Unchecked lets the multiply-add wrap on overflow instead of throwing. A null entry adds
        // 0. For a single entry whose hash is 5, the result is 17 * 31 + 5 = 532. Order matters
        // here just as it does in Equals, so equal keys give equal hashes.
        unchecked
        {
            int hash = 17;
            foreach (SigningKeyEntry entry in GetItems())
                hash = hash * 31 + (entry == null ? 0 : entry.GetHashCode());
            return hash;
        }
    }
}
