/*
 * Holds a fixed set of three named options, each with a name and a frame layout of size 2, 3 or 4.
 * Because the constructor is private, no other options can be created. byName maps each option's
 * GetName() to the option.
 */
using System;
using System.Collections.Generic;

internal sealed partial class NamedOption2
{
    private readonly string name;
    private readonly FrameLayoutCalculator2 layout;
    private NamedOption2(string name, int size)
    {
        this.name = name ?? throw new ArgumentNullException(StringCache.LookupString(-1644710423));
        layout = new FrameLayoutCalculator2(size);
    }
    public static readonly NamedOption2 Level2 = new NamedOption2(StringCache.LookupString(-1644710430), 2);
    public static readonly NamedOption2 Level3 = new NamedOption2(StringCache.LookupString(-1644710643), 3);
    public static readonly NamedOption2 Level4 = new NamedOption2(StringCache.LookupString(-1644710596), 4);
    /// <summary>
    /// This must stay below the Level fields, because static fields initialize in text order and
    /// the Level fields would still be null if read earlier. Two options with the same name would
    /// throw during type initialization.
    /// </summary>
    private static readonly Dictionary<string, NamedOption2> byName = new Dictionary<string, NamedOption2> { { Level2.GetName(), Level2 }, { Level3.GetName(), Level3 }, { Level4.GetName(), Level4 } };
    public override string ToString()
    {
        return GetName();
    }
}
