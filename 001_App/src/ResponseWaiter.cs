/// <summary>
/// Adds nothing to CollectionBase&lt;string&gt;.
/// </summary>
internal sealed class ResponseWaiter : CollectionBase<string>
{
}
