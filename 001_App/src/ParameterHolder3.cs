using System;

/// <summary>
/// Both parameters are required. A null argument throws before either field is assigned, so an
/// instance never holds a null.
/// </summary>
internal sealed class ParameterHolder3 : ValueEquality {
    private readonly PrimaryParameter primary;

    private readonly SecondaryParameter secondary;

    public ParameterHolder3(PrimaryParameter primary, SecondaryParameter secondary) {
        if (primary == null) {
            throw new ArgumentNullException(StringResolver2.Resolve(-1666972106));
        }

        if (secondary == null) {
            throw new ArgumentNullException(StringResolver2.Resolve(-1666971199));
        }

        this.primary = primary;
        this.secondary = secondary;
    }
}
