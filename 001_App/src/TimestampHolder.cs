/// <summary>
/// Ticks is a raw long; its unit and epoch are fixed by whoever writes it.
/// </summary>
internal sealed class TimestampHolder
{
	public long Ticks;
}
