/// <summary>
/// Fixed-length array of items with comparison and subtraction for numeric items. HasSameElements
/// is the gate for the other two methods. IsWithinTolerance then walks every position and lets
/// differing numeric items pass within a percentage. Subtract builds a new sequence of the same
/// length, either by copying or by element-wise subtraction.
/// </summary>
internal sealed class Sequence<T> {
    public bool isReadOnly;
    public string label;
    public readonly T[] items;
    /// <summary>
    /// isReadOnly, label and errorCode are plain public fields with no checks, and errorCode starts
    /// at Command.Root.
    /// </summary>
    public Command errorCode = Command.Root;
    public Sequence(int length) {
        items = new T[length];
    }
    public Sequence(T[] values) {
        // The array is stored as given, not copied, so later writes by the caller show up in this
        // sequence.
        items = values;
    }
    /// <summary>
    /// Only the lengths and the first elements are compared. The first elements must be both null,
    /// or of the same runtime type, and for NumericItem must have the same unit (both null or Equals).
    /// Later elements are not inspected. A null argument throws.
    /// </summary>
    public bool HasSameElements(Sequence<T> other) {
        if (other == null) {
            throw new System.ArgumentNullException();
        }
        if (items.Length != other.items.Length) {
            return false;
        }
        if (items.Length == 0) {
            return true;
        }
        if (items[0] == null && other.items[0] == null) {
            return true;
        }
        if (items[0] == null || other.items[0] == null) {
            return false;
        }
        if (items[0].GetType() != other.items[0].GetType()) {
            return false;
        }
        if (items[0] is NumericItem) {
            NumericItem first = items[0] as NumericItem;
            NumericItem second = other.items[0] as NumericItem;
            if (first.GetUnit().GetNamedResource() == null && second.GetUnit().GetNamedResource() != null || first.GetUnit().GetNamedResource() != null && second.GetUnit().GetNamedResource() == null) {
                return false;
            }
            if (first.GetUnit().GetNamedResource() != null && !first.GetUnit().GetNamedResource().Equals(second.GetUnit().GetNamedResource())) {
                return false;
            }
        }
        return true;
    }
    public bool IsWithinTolerance(Sequence<T> other, double tolerance) {
        NumericItem otherBrush = default;
        int index;
        if (!HasSameElements(other)) {
            return false;
        }
        for (index = 0; index < items.Length; index++) {
            // Two nulls at the same position count as a match.
            if (items[index] == null && other.items[index] == null) {
            } else {
                if (items[index] == null && other.items[index] != null || items[index] != null && other.items[index] == null) {
                    return false;
                }
                if (!items[index].Equals(other.items[index])) {
                    NumericItem current = items[index] as NumericItem;
                    // Differing elements that are not both NumericItem fail at once.
                    if (current != null & (other.items[index] as NumericItem) is var candidate && candidate != null) {
                        otherBrush = candidate;
                        double own = current.GetValue();
                        // The other item is read in this item's unit, so values held in different
                        // units are compared on one scale.
                        double converted = otherBrush.GetValue(current.GetUnit());
                        // The difference is taken as a percentage of the mean. Own 10 and
                        // converted 11 give -1/10.5*100, about -9.52, which passes tolerance 10
                        // but fails tolerance 5.
                        double deviation = (own - converted) / ((own + converted) / 2d) * 100d;
                        // Two zeros give 0/0, which is NaN and fails. Own equal to minus converted
                        // divides by zero, and the infinite result fails for any finite tolerance.
                        if (double.IsNaN(deviation) || System.Math.Abs(deviation) > tolerance) {
                            return false;
                        }
                    } else {
                        return false;
                    }
                }
            }
        }
        return true;
    }
    /// <summary>
    /// This throws ArgumentException unless HasSameElements holds. Only sequences whose first item
    /// is NumericItem get filled; any other element type returns a same-length sequence of default
    /// values.
    /// </summary>
    public Sequence<T> Subtract(Sequence<T> other, int mode) {
        int index, compareIndex, copyIndex;
        Sequence<T> difference, result;
        bool allEqual;
        if (!HasSameElements(other)) {
            throw new System.ArgumentException();
        }
        difference = new Sequence<T>(items.Length);
        if (items.Length == 0) {
            result = difference;
        } else {
            if (items[0] is NumericItem) {
                // This loop casts every element to NumericItem, not only the first one.
                allEqual = true;
                for (compareIndex = 0; compareIndex < items.Length; compareIndex++) {
                    if (!((NumericItem)(object)items[compareIndex]).Equals((NumericItem)(object)other.items[compareIndex])) {
                        allEqual = false;
                        break;
                    }
                }
                // Mode 1 copies the items only when every pair is equal. Otherwise the result
                // keeps default values in every position.
                if (mode == 1) {
                    for (copyIndex = 0; copyIndex < items.Length; copyIndex++) {
                        if (allEqual) {
                            difference.items[copyIndex] = items[copyIndex];
                        }
                    }
                } else {
                    for (index = 0; index < items.Length; index++) {
                        // Any other mode casts each pair of elements to Quantity and stores their
                        // difference at the same index.
                        Quantity delta = (Quantity)(object)items[index] - (Quantity)(object)other.items[index];
                        difference.items[index] = (T)(object)delta;
                    }
                }
            }
            result = difference;
        }
        return result;
    }
}
