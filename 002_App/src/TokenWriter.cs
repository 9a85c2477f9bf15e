/*
 * Keeps a table reader and a list of pending uint tokens.
 */
using System.Collections.Generic;

sealed class TokenWriter : EvaluatorBase
{
    private readonly TableReaderBase Reader;
    private readonly List<uint> Pending = new List<uint>();

    public TokenWriter(TableReaderBase reader) { Reader = reader; }
}
