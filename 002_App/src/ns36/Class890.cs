namespace ns36
{
	/// <summary>
	/// A receiver of log events: each kind of log keeps the events it is given its own way.
	/// </summary>
	internal abstract class Class890
	{
		protected abstract void AddItem(LogEvent logEvent);
	}
}
