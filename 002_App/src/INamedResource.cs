/// <summary>A kind of quantity, such as pressure or length (missing from the tree, written from its callers): the
/// empty struct whose UnitDefinition&lt;T&gt; fields are its units. The 001 part named it Handler.</summary>
public interface INamedResource
{
}
