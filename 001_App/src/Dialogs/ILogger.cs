namespace Metrics
{
    /// <summary>
    /// Takes the lines a piece of work logs.
    /// </summary>
    internal interface ILogger
    {
        void Log(string message);
    }
}
