/*
 * Registers one evaluator and one table accessor under profile 2055, each built on its own new
 * Clock.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

internal sealed class DefaultRegistry : RegistryBase
{
    public DefaultRegistry()
        : base((ProfileId)2055)
    {
        exvr((EvaluatorBase)new ClientHandler((ComponentKey)new Clock()));
        exvr((TableAccessor)new SelectorSource(new Clock()));
    }
}
