/// <summary>A kind of quantity T whose units are UnitDefinition&lt;T&gt; (missing from the tree, written from its
/// callers); the 001 part named it IComparable2&lt;T&gt;.</summary>
internal interface IUnitBase<T> : INamedResource
    where T : struct
{
}
