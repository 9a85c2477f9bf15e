/// <summary>
/// Entry holding a list of Message2 items, which starts empty rather than null.
/// </summary>
internal class MessageEntry : EntryBase
{
	public List<Message2> Items = new List<Message2>();
}
