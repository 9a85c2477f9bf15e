/*
 * Holds a timestamp, a title and three separate ushort id lists that start empty. The lists are
 * readonly, so their references stay fixed though their contents can change, and DebuggerBrowsable
 * hides every field from debugger windows.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;

internal sealed class ChunkIndex
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime timestamp;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string title;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly List<ushort> primaryIds = new List<ushort>();

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly List<ushort> secondaryIds = new List<ushort>();

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly List<ushort> tertiaryIds = new List<ushort>();

    public ChunkIndex()
    {
    }
}
