/*
 * Builds a multi-line text report from up to three optional parts. It writes a resolved heading
 * and a newline, then one labelled field through AppendField for each part that is not null, then
 * a resolved closing line.
 */
using System.Text;

internal sealed partial class TripleReport : ValueEquality
{
    private readonly ValueDescriptor descriptor;
    private readonly OptionalValue optionalValue;
    private readonly Primary primary;

    public TripleReport(ValueDescriptor descriptor, OptionalValue optionalValue, Primary primary)
    {
        this.descriptor = descriptor;
        this.optionalValue = optionalValue;
        this.primary = primary;
    }

    public override string ToString()
    {
        StringBuilder builder;
        builder = new StringBuilder(StringResolver2.Resolve(-1666470786));
        builder.AppendLine();
        // A null part is left out entirely, so a report with all three parts null holds only the
        // heading and the closing line.
        if (descriptor != null)
        {
            this.AppendField(builder, StringResolver2.Resolve(-1666470887), descriptor.ToString());
        }

        if (optionalValue != null)
        {
            this.AppendField(builder, StringResolver2.Resolve(-1666470863), optionalValue.ToString());
        }

        if (primary != null)
        {
            this.AppendField(builder, StringResolver2.Resolve(-1666470849), primary.ToString());
        }

        builder.AppendLine(StringResolver2.Resolve(-1666472926));

        return builder.ToString();
    }
}
