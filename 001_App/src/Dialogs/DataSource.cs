namespace Slots
{
    /// <summary>
    /// Where a licensed piece of work takes its subject from.
    /// </summary>
    internal abstract class DataSource
    {
    }
}
