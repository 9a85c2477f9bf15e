using System.Diagnostics.CodeAnalysis;
using Org.BouncyCastle.Math;

internal sealed class ContextHolder10 : EvaluatorBase
{
    public ContextHolder10(IValueConverter converter)
    {
        // Converter is stored without a null check.
        this.converter = converter;
    }

    private readonly IValueConverter converter;
}
