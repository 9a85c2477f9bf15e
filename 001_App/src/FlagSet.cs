/*
 * Defines a fixed set of FormatSpec flags as static fields with values 1, 2, 4, 8, 16 and 2048.
 * Each is a single bit, so they can be combined without overlap. Every FlagSet instance enumerates
 * the same shared All collection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

internal sealed partial class FlagSet : IEnumerable<FormatSpec>, IEnumerable
{
    private static readonly Collection<FormatSpec> All;
    internal static readonly FormatSpec Bit0;
    internal static readonly FormatSpec Bit1;
    internal static readonly FormatSpec Bit2;
    internal static readonly FormatSpec Bit3;
    internal static readonly FormatSpec Bit4;
    internal static readonly FormatSpec Bit11;

    static FlagSet()
    {
        // All is created before the specs and Register is called last, so Register runs with every
        // field already set.
        All = new Collection<FormatSpec>();
        Bit0 = new FormatSpec(1, PrimaryByteTables.Lookup(61227997), ByteSource4.Default, 0);
        Bit1 = new FormatSpec(2, PrimaryByteTables.Lookup(1326887364), ByteSource4.Default, 0);
        Bit2 = new FormatSpec(4, PrimaryByteTables.Lookup(1341032911), ByteSource4.Default, 0);
        Bit3 = new FormatSpec(8, PrimaryByteTables.Lookup(1374436443), ByteSource4.Default, 0);
        Bit4 = new FormatSpec(16, PrimaryByteTables.Lookup(1894817384), ByteSource4.Default, 0);
        Bit11 = new FormatSpec(2048, PrimaryByteTables.Lookup(1963528648), ByteSource4.Default, 0);
        Register();
    }

    public IEnumerator<FormatSpec> GetEnumerator()
    {
        // Enumerates the static collection, so every instance yields the same items.
        return All.GetEnumerator();
    }
}
