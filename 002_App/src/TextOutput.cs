/*
 * Writes through a TextWriter using a 64-char buffer and the platform newline length, which is
 * captured once at construction.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

internal partial class TextOutput : IDisposable
{
    private readonly TextWriter writer;
    private readonly int newLineLength;
    private readonly char[] buffer = new char[64];

    public TextOutput(TextWriter writer)
    {
        // A null writer throws ArgumentNullException before any field is set.
        this.writer = writer ?? throw new ArgumentNullException(StringCache.LookupString(-1644894755));
        newLineLength = Environment.NewLine.Length;
    }

    /// <summary>
    /// Passes true to the shared cleanup method, then calls GC.SuppressFinalize so no finalizer
    /// runs afterward.
    /// </summary>
    public void Dispose()
    {
        __n363d0ae8f981cdcce6459c17(true);
        GC.SuppressFinalize(this);
    }
}
