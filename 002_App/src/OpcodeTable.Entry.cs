using System;
using System.IO;

/// <summary>
/// Entry points of the virtualized method bodies, each called with the body's key. The bodies are
/// not in the program, so every call throws.
/// </summary>
internal sealed partial class OpcodeTable
{
    internal void gejd(Stream stream, string key, object[] args) => throw new NotSupportedException("Virtualized method body " + key + " is not available.");

    internal void Execute(Stream stream, string key, object[] args) => throw new NotSupportedException("Virtualized method body " + key + " is not available.");

    internal object fxmr(Stream stream, string key, object[] args, Type[] parameterTypes, Type[] typeArgs, object[] extra) => throw new NotSupportedException("Virtualized method body " + key + " is not available.");
}
