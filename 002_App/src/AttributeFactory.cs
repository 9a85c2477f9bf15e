/// <summary>
/// Makes the list item of an attribute (missing from the tree, written from its callers); the
/// attribute itself is the item and shows its name.
/// </summary>
internal static class AttributeFactory
{
    internal static object CreateItem(Attribute2 attribute)
    {
        return attribute;
    }
}
