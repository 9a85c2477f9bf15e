namespace Transport
{
    /// <summary>
    /// A subject given as text (the key its licence is issued for).
    /// </summary>
    internal sealed class TextSource : Slots.DataSource
    {
        private readonly string text;

        internal string GetText()
        {
            return text;
        }
    }
}
