using System.Runtime.CompilerServices;

/// <summary>The name of a kind of quantity (missing from the tree, written from its callers, which named it
/// differently in each kind): the name of its base unit.</summary>
internal static class UnitKinds
{
    public static string GetName<T>(this T kind)
        where T : struct, IUnitBase<T>
    {
        RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
        return UnitDefinition<T>.Base == null ? null : UnitDefinition<T>.Base.Name;
    }
}
