/// <summary>A source of events listed by a ConnectionOptions16 (missing from the tree; no caller uses a member of it).</summary>
public interface IEventSource2
{
}
