/*
 * Named text format carrying a scope and one or two EncodedText values, with static lookup tables
 * keyed by name and by EncodedText. Instances come only from the private constructor, so all of
 * them are created inside this class.
 */
using System;
using System.Collections.Generic;

internal sealed partial class TextFormat
{
    public static readonly TextFormat Standard;

    public static readonly TextFormat Extended;

    public static readonly TextFormat Basic;

    public static readonly TextFormat Binary;

    public static readonly TextFormat Text;

    public static readonly TextFormat Raw;

    internal static readonly IDictionary<string, TextFormat> byName;

    internal static readonly IDictionary<EncodedText, TextFormat> byReader;

    private readonly string name;

    private readonly AccessScope scope;

    private readonly EncodedText primary;

    private readonly EncodedText secondary;

    private TextFormat(string formatName, AccessScope accessScope, EncodedText primaryText, EncodedText secondaryText)
    {
        // Name, scope and primary text are required, and each null throws; secondary is optional
        // and may stay null.
        string nameValue = formatName;
        if (formatName == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644709000));
        }
        name = nameValue;
        AccessScope scopeValue = accessScope;
        if (accessScope == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644709011));
        }
        scope = scopeValue;
        EncodedText primaryValue = primaryText;
        if (primaryText == null)
        {
            throw new ArgumentNullException(StringCache.LookupString(-1644709018));
        }
        primary = primaryValue;
        secondary = secondaryText;
    }

    /// <summary>
    /// Returns whatever gawj yields rather than reading the name field directly.
    /// </summary>
    public override string ToString()
    {
        string result = gawj();
        return result;
    }
}
