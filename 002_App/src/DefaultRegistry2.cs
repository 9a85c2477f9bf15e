/*
 * Registers one evaluator and one table accessor under profile 12011, each given its own new
 * SeededGenerator.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

internal sealed class DefaultRegistry2 : RegistryBase
{
    public DefaultRegistry2()
    : base((ProfileId)12011)
    {
        exvr((EvaluatorBase)new Formatter2(new SeededGenerator()));
        exvr((TableAccessor)new SourceExtensions(new SeededGenerator()));
    }
}
