/*
 * Abstract flagged value that passes flag to its base and requires a non-null TextFormat.
 */
using System;

internal abstract class IndexedRecord : FlaggedValue
{
    private readonly TextFormat format;
    internal IndexedRecord(bool flag, TextFormat format) : base(flag)
    {
        this.format = format ?? throw new ArgumentNullException(StringCache.LookupString(-1644709118));
    }
}
