/// <summary>
/// A handler of logged events (missing from the tree, written from its callers). The event
/// callbacks of LoggingSession, LoggingSubscriber and MessageRouter pass the handler that raised
/// the event along with its kind and value; no caller uses a member of it.
/// </summary>
internal interface IEventHandler
{
}
