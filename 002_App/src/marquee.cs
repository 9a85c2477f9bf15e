using System;

/// <summary>
/// Holds an array of values together with a label and a kind. Two arrays can be
/// checked for matching shape, compared within a relative tolerance and combined
/// element-wise.
/// </summary>
/// <typeparam name="T">
/// The element type of the array, typically a numeric item carrying a unit.
/// </typeparam>
public sealed class Axis2<T>
{
    public bool isDirty;
    public string label;
    public readonly T[] values;
    public Command kind = Command.Root;

    /// <summary>
    /// Creates an array with a given number of elements.
    /// </summary>
    /// <param name="count">Number of elements to allocate.</param>
    public Axis2(int count)
    {
        values = new T[count];
    }

    /// <summary>
    /// Creates an array from an existing array.
    /// </summary>
    public Axis2(T[] values) => this.values = values;

    /// <summary>
    /// Determines whether the other instance has the same length, the same element type
    /// and, for numeric items, a compatible unit.
    /// </summary>
    public bool Equals(Axis2<T> other)
    {
        if (other == null)
            throw new ArgumentNullException(nameof(other));

        // Arrays of different lengths never match, whatever their element types.
        if (values.Length != other.values.Length)
            return false;

        // Two empty arrays match, since there is no element to read a type or unit from.
        if (values.Length == 0)
            return true;

        // Only element 0 is inspected for type and unit. If both first elements are null the
        // arrays match without looking further.
        if (values[0] is null && other.values[0] is null)
            return true;

        if (values[0] is null || other.values[0] is null)
            return false;

        // The runtime type of element 0 stands for the whole array. Later elements are not
        // type-checked here.
        if (values[0].GetType() != other.values[0].GetType())
            return false;

        if (values[0] is NumericItem first1)
        {
            // The type check above means this cast gives a NumericItem, not null.
            var second1 = other.values[0] as NumericItem;
            // Forward units must both be absent, or both present and equal. A unit on one side
            // only is a mismatch.
            if (first1.GetUnit().GetForward() == null && second1.GetUnit().GetForward() != null ||
                first1.GetUnit().GetForward() != null && second1.GetUnit().GetForward() == null)
                return false;

            if (first1.GetUnit().GetForward() != null && !first1.GetUnit().GetForward().Equals(second1.GetUnit().GetForward()))
                return false;
        }

        return true;
    }

    /// <summary>
    /// Determines whether the current instance matches
    /// another instance with a relative error not greater than the specified limit.
    /// </summary>
    /// <param name="other">The `Axis2&lt;T&gt;` object to compare with the current object.</param>
    /// <param name="limit">The maximum allowable percentage difference between the two objects.</param>
    /// <returns>
    /// <see langword="true" /> if the objects match, and the difference is less or equal to the limit; otherwise, <see langword="false" />.
    /// </returns>
    public bool AbsoluteEquals(Axis2<T> other, double limit)
    {
        if (!Equals(other))
            return false;

        for (var index = 0; index < values.Length; ++index)
        {
            if (values[index] == null && other.values[index] == null)
                continue;

            if (values[index] == null && other.values[index] != null ||
                values[index] != null && other.values[index] == null)
                return false;

            // Exact equality skips the tolerance arithmetic, so equal zeros never reach the
            // division below.
            if (values[index].Equals(other.values[index]))
                continue;

            if (values[index] is NumericItem first1 &&
                other.values[index] is NumericItem second1)
            {
                double num1 = first1.GetValue();
                // The second value is read in the first item's unit, so the difference compares
                // like with like.
                var num2 = second1.GetValue(first1.GetUnit());
                // This is the relative difference as a percent of the mean. For example, 102 and
                // 98 give 4 / 100 * 100 = 4. Values summing to zero give NaN or infinity, and both
                // are rejected.
                var num3 = (num1 - num2) / ((num1 + num2) / 2.0) * 100.0;
                if (double.IsNaN(num3) || Math.Abs(num3) > limit)
                    return false;
            }
            else
                return false;
        }

        return true;
    }

    /// <summary>
    /// Combines the current instance with the specified one. With mode 1 the current values are
    /// copied when all elements are equal; otherwise each element is the difference of the two.
    /// </summary>
    /// <returns>A new <see cref="Axis2{T}" /> instance containing the result.</returns>
    public Axis2<T> Combine(Axis2<T> other, int index)
    {
        // Arrays that fail the shape check throw instead of producing a partial result.
        if (!Equals(other))
            throw new ArgumentException();

        var result = new Axis2<T>(values.Length);
        if (values.Length == 0)
            return result;

        // With non-numeric elements the result keeps default values in every slot.
        if (values[0] is NumericItem)
        {
            var flag = true;
            for (var index1 = 0; index1 < values.Length; ++index1)
            {
                if (values[index1] is null
                        ? !(other.values[index1] is null)
                        : !((NumericItem)(object)values[index1]).Equals((NumericItem)(object)other.values[index1]))
                {
                    flag = false;
                    break;
                }
            }

            // In mode 1 the values are copied only when every element is equal. Otherwise the
            // result stays all default.
            if (index == 1)
            {
                for (var index2 = 0; index2 < values.Length; ++index2)
                {
                    if (flag)
                        result.values[index2] = values[index2];
                }
            }
            else
            {
                for (var index3 = 0; index3 < values.Length; ++index3)
                {
                    Quantity difference;
                    // Each slot holds the current value minus the other, in element order.
                    difference = (Quantity)(object)values[index3] - (Quantity)(object)other.values[index3];

                    result.values[index3] = (T)(object)difference;
                }
            }
        }

        return result;
    }
}

/// <summary>
/// Unit profile with predefined scale mappings.
/// </summary>
internal readonly partial struct SpectralProfile : IUnitBase<SpectralProfile>, INamedResource
{
    public static readonly CurveMapping<SpectralProfile> Low = new((UnitCode)155, LookupTables15.GetString(2051798655), string.Empty);

    public static readonly CurveMapping<SpectralProfile> Medium = new((UnitCode)156, LookupTables15.GetString(2037901948), LookupTables15.GetString(1282693372), 1E-02, -2);

    public static readonly CurveMapping<SpectralProfile> High = new((UnitCode)157, LookupTables15.GetString(206937975), LookupTables15.GetString(1072183868), 1E-06, -4);

    /// <summary>Converts the value of the current instance to its equivalent string representation.</summary>
    public override string ToString()
    {
        // The text is the profile name alone, with no value or scale.
        var str = GetName();
        return str;
    }
}

/// <summary>
/// Record definition for a session with its descriptor, tag, markers and trigger types.
/// </summary>
internal sealed class SessionDefinition : RecordBase
{
    public SessionDefinition()
        : base((ProfileId)60062)
    {
        Add((ClientDescriptor)new SessionOptions2((Mode)1, (AccessFlags)16, (BaudRate)500000, (HashAlgorithm)11, (PaddingMode2)1));
        Add(new TaggedId(2017, (Category)20));
        Add((Marker)2);
        AddTrigger((Marker)2);
        // Both raw file and trace images are accepted as trigger images.
        SetSupportedTriggerImageTypes(GetRawFileType() | GetTraceType());
    }
}
