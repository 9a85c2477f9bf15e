using System.Globalization;
using System.Text.RegularExpressions;

/// <summary>
/// Descriptor that carries a name and a regular expression pattern.
/// </summary>
internal sealed class RegexPatternFormatter : BaseDescriptor
{
    #region Fields

    public readonly string Name;
    public readonly Regex Pattern;

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="RegexPatternFormatter"/> class.
    /// </summary>
    /// <exception cref="ArgumentException">
    /// <paramref name="name"/> or <paramref name="pattern"/> is empty, or <paramref name="size"/> is zero.
    /// </exception>
    public RegexPatternFormatter(string name, Marker2 marker, byte first, byte second, string pattern, int size,
        Formatter3 formatter)
        : base(marker, first, second, formatter)
    {
        // Null and empty are rejected alike, and a zero size counts as invalid while a negative
        // size is not checked here.
        if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(pattern) || size == 0)
        {
            throw new ArgumentException();
        }
        Name = name;
        // The pattern is compiled once here, so a malformed pattern throws from the constructor
        // rather than at first use.
        Pattern = new Regex(pattern);
        // The size is stored only after both strings passed the check, so a rejected call leaves
        // no size set.
        SetSize(size);
    }

    #endregion

    #region Virtual methods

    /// <summary>
    /// Provides the string representation of the descriptor.
    /// </summary>
    public override string ToString(string? format, IFormatProvider? provider)
    {
        // An empty or null format falls back to a default format, so this method never compares
        // against an empty format.
        if (string.IsNullOrEmpty(format))
        {
            format = LookupTables22.Lookup(591378060);
        }
        // A null provider is replaced by the current culture before the nested calls receive it.
        if (provider is null)
        {
            provider = CultureInfo.CurrentCulture;
        }

        string result;
        if (format == StringCache.LookupString(-1645124566))
        {
            result = LookupTables22.Lookup(2034399014);
        }
        else if (format == StringCache.LookupString(-1645124574))
        {
            result = Name;
        }
        else
        {
            // The composite case calls this method again with two other formats; each of those
            // must hit one of the branches above, or the recursion never ends.
            result = string.Format(LookupTables22.Lookup(1765063359),
                ToString(LookupTables22.Lookup(337626396), provider),
                ToString(LookupTables22.Lookup(610551725), provider));
        }
        return result;
    }

    #endregion
}
