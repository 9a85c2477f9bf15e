/*
 * Holds four required parts: a byte blob, an algorithm id and two wrapped boxes. Each constructor
 * argument is checked, and a null value throws ArgumentNullException naming that parameter, so no
 * field is ever null after construction.
 */
using System;

internal sealed class ContextBinding2 : ValueEquality
{
    private readonly ByteBlob2 namespaceProvider;

    private readonly WrappedBox defaultNamespaceProvider;

    private readonly AlgorithmId assemblyProvider;

    private readonly WrappedBox assemblyReferencesProvider;

    public ContextBinding2(ByteBlob2 namespaceProvider, WrappedBox defaultNamespaceProvider, AlgorithmId assemblyProvider, WrappedBox assemblyReferencesProvider)
    {
        this.namespaceProvider = namespaceProvider ?? throw new ArgumentNullException("namespaceProvider");
        this.defaultNamespaceProvider = defaultNamespaceProvider ?? throw new ArgumentNullException("defaultNamespaceProvider");
        this.assemblyProvider = assemblyProvider ?? throw new ArgumentNullException("assemblyProvider");
        this.assemblyReferencesProvider = assemblyReferencesProvider ?? throw new ArgumentNullException("assemblyReferencesProvider");
    }
}
