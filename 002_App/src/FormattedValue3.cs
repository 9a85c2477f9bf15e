/*
 * Holds an integer identifier and a label for a timestamped record and formats them through
 * ToString(format, provider). An empty format falls back to a table default, and a null provider
 * falls back to the current culture. The format then picks one branch: a fixed text, a rendering
 * of Id, an empty string or the display text. Any other format builds a composite by calling this
 * same method three more times with table-supplied formats.
 */
using System.Globalization;

/// <summary>
/// Base record that carries an identifier and a label and formats them.
/// </summary>
internal abstract class FormattedValue3 : TimestampedRecord
{
    #region Constructors

    protected FormattedValue3(Marker2 marker, byte kind, int id, string label)
        : base(marker.Code, kind)
    {
        Id = id;
        Label = label;
    }

    #endregion

    #region Properties

    public int Id { get; protected set; }

    public string Label { get; protected set; }

    #endregion

    #region Virtual methods

    /// <summary>
    /// Provides the string representation of the value.
    /// </summary>
    public override string ToString(string? format, IFormatProvider? provider)
    {
        if (string.IsNullOrEmpty(format))
        {
            format = StringTable3.Lookup(1845037883);
        }
        if (provider is null)
        {
            provider = CultureInfo.CurrentCulture;
        }

        string result;
        if (format == StringCache.LookupString(-1645124566) || format == StringCache.LookupString(-1645124518))
        {
            result = StringTable3.Lookup(1483644866);
        }
        else if (format == StringCache.LookupString(-1645124574))
        {
            // The indexer can return no descriptor for Id; in that case the raw number is written
            // with the resolved provider instead of the descriptor's formatted text.
            BaseDescriptor? descriptor = new Signer()[Id];
            result = descriptor != null ? descriptor.Format(StringTable3.Lookup(373312524)) : Id.ToString(provider);
        }
        else if (format == StringCache.LookupString(-1645083842))
        {
            result = string.Empty;
        }
        else if (format == StringCache.LookupString(-1645083898))
        {
            result = GetDisplayText();
        }
        else
        {
            result = string.Format(StringTable3.Lookup(1269499384),
                ToString(StringTable3.Lookup(2081846502), provider),
                ToString(StringTable3.Lookup(588858063), provider),
                ToString(StringTable3.Lookup(1378054600), provider));
        }
        return result;
    }

    #endregion
}
