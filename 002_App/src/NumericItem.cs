/// <summary>A number with a unit (missing from the tree, written from its callers); Quantity is the one the
/// tree holds.</summary>
public interface NumericItem
{
    ActionItem GetUnit();

    double GetValue();

    /// <summary>The value converted into the given unit.</summary>
    double GetValue(ActionItem unit);

    /// <summary>The value in the base unit of its kind.</summary>
    double GetNormalized();
}
