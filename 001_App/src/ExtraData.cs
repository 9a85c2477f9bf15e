/*
 * Immutable pair of an axis item and a one-byte Kind, with value equality. The axis comes either
 * from a lookup by unit code, falling back to PointMarker.None, or directly from a non-null caller
 * argument.
 */
using System;

internal readonly partial struct ExtraData : IEquatable<ExtraData>
{
    private readonly ActionItem axis;
    public readonly byte Kind;

    public ExtraData(UnitCode alphabetType, byte octetLength)
    {
        axis = AxisLookup.Find(alphabetType, null) ?? PointMarker.None;
        Kind = octetLength;
    }

    public ExtraData(ActionItem xmlSchemaSimpleType, byte octetLength)
    {
        if (xmlSchemaSimpleType == null)
        {
            throw new ArgumentNullException();
        }

        axis = xmlSchemaSimpleType;
        Kind = octetLength;
    }

    public bool Equals(ExtraData other)
    {
        bool result = GetAxis().Equals(other.GetAxis()) && Kind.Equals(other.Kind);

        return result;
    }

    public override bool Equals(object obj)
    {
        bool result;
        // A null, or any object whose runtime type is not exactly ExtraData, compares unequal;
        // only a boxed ExtraData reaches the typed Equals.
        if (obj == null)
        {
            result = false;
        }
        else if (obj.GetType() != typeof(ExtraData))
        {
            result = false;
        }
        else
        {
            ExtraData other = (ExtraData)obj;
            result = Equals(other);
        }

        return result;
    }

    public override int GetHashCode()
    {
        // The axis hash is multiplied by 397 and XORed with the Kind hash; for example, axis hash
        // 2 and Kind 5 give 794 ^ 5 = 799.
        int result = ((GetAxis() != null) ? GetAxis().GetHashCode() : 0) * 397 ^ Kind.GetHashCode();

        return result;
    }
}
