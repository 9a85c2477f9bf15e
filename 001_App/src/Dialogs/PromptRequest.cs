namespace Buffers
{
    /// <summary>
    /// One thing the work puts to the user: a message, a yes/no question, a number or a text to
    /// type, with how far the work has come (0 to 100).
    /// </summary>
    internal sealed class PromptRequest
    {
        internal enum PromptKind
        {
            Message,
            Confirm,
            Number,
            Text
        }

        public PromptKind Kind { get; }

        public string Message { get; }

        public double Progress { get; }

        public override string ToString()
        {
            return Message;
        }
    }
}
