using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One configuration table of the tune (missing from the tree, written from its caller
/// ColumnGridView): its kind, whether all of it is read-only, its argument columns and the entries
/// it holds as read from the tune.
/// </summary>
internal sealed partial class ResourceTable
{
    internal enum ResourceKind
    {
        None,
        JunctionBoxTwoWaySpeech,
        IntelligentBypass,
        IntelligentBypassV2,
        JunctionBoxVsd_Link,
        ComprehensiveConfiguration,
        NonFixedConfiguration1,
        DualConfiguration,
        ControllerLed,
        ExtendedConfiguration
    }

    /// <summary>One row: its address, its code (unique in the table), an optional severity and its arguments.</summary>
    internal sealed class ResourceEntry
    {
        public string Address;
        public int Code;
        public int? Severity;
        public object[] Arguments;
    }

    /// <summary>One argument column: its caption, its width in logical units, its value type and an optional list of values.</summary>
    internal sealed class TypeBinding
    {
        public string Name;
        public int Index;
        public Type TargetType;
        public IDictionary Lookup;
    }

    public readonly ResourceKind Kind2;
    public readonly bool AllReadOnly;
    private readonly List<TypeBinding> columns;
    internal readonly List<ResourceEntry> Entries;

    public IList<TypeBinding> GetTableDetails()
    {
        return columns;
    }
}
