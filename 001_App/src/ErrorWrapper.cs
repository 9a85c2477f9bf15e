/*
 * Wraps either an error source or a source reader; each constructor rejects null with
 * ArgumentNullException and leaves the other field null.
 */
using System;

internal sealed class ErrorWrapper : ValueEquality, IDescribable {
    private readonly ErrorSource source;
    private readonly SourceReader2 reader;

    public ErrorWrapper(ErrorSource source) {
        this.source = source ?? throw new ArgumentNullException(StringResolver2.Get(-1666949850));
    }

    public ErrorWrapper(SourceReader2 reader) {
        this.reader = reader ?? throw new ArgumentNullException(StringResolver2.Get(-1666949839));
    }
}
