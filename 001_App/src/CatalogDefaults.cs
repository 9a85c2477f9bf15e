/*
 * Defines one shared error descriptor, keyed by a single looked-up string and carrying one
 * message.
 */
using System.Collections.Generic;

internal sealed class CatalogDefaults
    : ErrorCodeBase
{
	private static readonly IList<string> keys = new List<string>
    {
		RowTables.Lookup(12654221)
    };
    private static readonly ErrorCodeBase.BufferKind baseKind = ErrorCodeBase.BufferKind.Catalog;
    /// <summary>
    /// The code is the Catalog enum member's integer value plus 1000.
    /// </summary>
    public static ErrorDescriptor Catalog = new(keys, (int)baseKind + 1000, new string[] { RowTables.Lookup(355451238) });
}
