using System.Collections.Frozen;
using System.Diagnostics.CodeAnalysis;

internal sealed class InnerWrapper2 : SessionHandler6
{
    public InnerWrapper2(EntryReaderBase reader) : base(reader)
    {
        // The reader is kept here as well as passed to the base handler.
        this.reader = reader;
    }

    private readonly EntryReaderBase reader;
}
