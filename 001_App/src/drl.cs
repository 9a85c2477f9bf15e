/// <summary>
/// The channel selector's state. Nothing in the tree reads or sets it beyond the field.
/// </summary>
internal sealed class drl
{
}
