/*
 * Readiness-checking contract that builds a uint-to-uint dictionary from a ByteReader2.
 */
using System.Collections.Generic;

internal interface IIndexMapBuilder :
    IReadyCheck
{
    Dictionary<uint, uint> BuildIndexMap(ByteReader2 reader);
}
