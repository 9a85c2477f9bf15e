using System.Collections.Generic;
using System.Reflection;

/// <summary>The units a value can be shown in (missing from the tree, written from its callers): every unit of the
/// same kind, that is the UnitDefinition fields of the unit's kind struct.</summary>
internal static class EnumCatalog
{
    internal sealed class UnitChoices
    {
        private readonly List<ActionItem> units;

        public UnitChoices(List<ActionItem> units)
        {
            this.units = units;
        }

        public List<ActionItem> gaye()
        {
            return units;
        }
    }

    /// <summary>The units of the given unit's kind in declaration order, or null for a unit of no kind.</summary>
    public static UnitChoices cjmm(ActionItem unit)
    {
        object kind = unit == null ? null : unit.GetNamedResource();
        if (kind == null)
        {
            return null;
        }

        List<ActionItem> units = new List<ActionItem>();
        foreach (FieldInfo field in kind.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            if (field.GetValue(null) is ActionItem choice && !units.Contains(choice))
            {
                units.Add(choice);
            }
        }

        return new UnitChoices(units);
    }
}
