/*
 * Turns an Item collection into a string, in full or compact form.
 */
using System.Collections.Generic;

internal interface ISerializer :
    CipherBase,
    IItemProvider
{
    string Serialize(ICollection<Item> items);
    string SerializeCompact(ICollection<Item> items);
}
