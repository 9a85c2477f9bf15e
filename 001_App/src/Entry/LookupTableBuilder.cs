using System;
using System.IO;

/// <summary>
/// Entry points of the virtualized method bodies, each called with the body's key. The bodies are
/// not in the program, so every call throws.
/// </summary>
internal sealed class LookupTableBuilder
{
    internal void dzgj(Stream stream, string key, object[] args) => throw new NotSupportedException("Virtualized method body " + key + " is not available.");

    internal void Execute(Stream stream, string key, object[] args) => throw new NotSupportedException("Virtualized method body " + key + " is not available.");

    internal object dsek(Stream stream, string key, object[] args, Type[] parameterTypes, Type[] typeArgs, object[] extra) => throw new NotSupportedException("Virtualized method body " + key + " is not available.");

    internal object Invoke(Stream stream, string key, object[] args, Type[] parameterTypes, Type[] typeArgs, object[] extra) => throw new NotSupportedException("Virtualized method body " + key + " is not available.");
}
