/*
 * Holds a code string in raw and normalized form and renders it through IFormattable, where the
 * format string picks which part of the code is returned. An empty format falls back to a default,
 * and a format matching none of the known selectors yields the raw string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

internal sealed partial class FormattableCode : IFormattable {
    public static CodeProvider DefaultProvider;
    private readonly string raw;
    private readonly string normalized;
    private IReadOnlyList<ScopedVariable> variables;

    public FormattableCode(string code) {
        raw = code;
        if (code != null) {
            // Normalizing uppercases with the invariant culture and trims, so " ab12 " becomes
            // "AB12"; a null code leaves both fields null.
            normalized = code.ToUpperInvariant().Trim();
        }
    }

    public FormattableCode(string code, List<ScopedVariable> variables) {
        raw = code;
        if (code != null) {
            normalized = code.ToUpperInvariant().Trim();
        }
        this.variables = variables;
    }

    public override string ToString() {
        return ToString(FormatResolver.Get(1748507893), CultureInfo.CurrentCulture);
    }

    public string ToString(string format, IFormatProvider formatProvider) {
        if (string.IsNullOrEmpty(format)) {
            format = FormatResolver.Get(78091732);
        }
        if (formatProvider == null) {
            formatProvider = CultureInfo.CurrentCulture;
        }
        string result;
        // Selectors are matched with ordinal, case-sensitive string equality.
        if (format == StringResolver2.Get(-1666936711)) {
            result = raw;
        } else if (format == StringResolver2.Get(-1666934597)) {
            // The number uses the invariant culture regardless of the provider passed.
            result = GetNumber().ToString(CultureInfo.InvariantCulture);
        } else if (format == StringResolver2.Get(-1666934717)) {
            result = GetPrefix();
        } else if (format == StringResolver2.Get(-1667195369)) {
            result = GetBody();
        } else if (format == StringResolver2.Get(-1666934709)) {
            result = GetSuffix();
        } else if (format == StringResolver2.Get(-1667195273)) {
            result = GetCompact();
        } else if (format == StringResolver2.Get(-1666934701)) {
            result = GetCheckDigit().ToString();
        } else if (format == StringResolver2.Get(-1667195289)) {
            result = GetKind().ToString();
        } else {
            result = raw;
        }
        return result;
    }
}
