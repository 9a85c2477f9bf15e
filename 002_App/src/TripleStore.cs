/*
 * Public container of string triples, kept in a list hidden from debugger variable views.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

public sealed class TripleStore :
    ContainerBase<List<Tuple<string, string, string>>>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<Tuple<string, string, string>> entries;
}
