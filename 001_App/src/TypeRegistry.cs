/*
 * Keeps a map from object identifier to handler and a list of identifiers for each instance, both
 * empty when it is created. Next to these is one static set of four known identifiers shared by
 * all instances.
 */
using System.Collections.Generic;

internal sealed class TypeRegistry
{
    private Dictionary<ObjectIdentifier, TypeHandler> handlers = new Dictionary<ObjectIdentifier, TypeHandler>();

    private List<ObjectIdentifier> identifiers = new List<ObjectIdentifier>();

    public TypeRegistry()
    {
    }

    private static readonly HashSet<ObjectIdentifier> knownIdentifiers = new HashSet<ObjectIdentifier>() { AttributeCollection.drew, AttributeCollection.drex, AttributeCollection.dres, AttributeCollection.Identifier14 };
}
