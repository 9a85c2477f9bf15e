namespace Sockets
{
    /// <summary>
    /// The user's answer to a prompt: Ok (with the number or text typed, when one was asked for)
    /// or Cancelled.
    /// </summary>
    internal sealed class PromptResult
    {
        internal enum PromptResultCode
        {
            Ok,
            Cancelled
        }

        public PromptResult(PromptResultCode code)
        {
            Code = code;
        }

        public PromptResult(PromptResultCode code, double number)
            : this(code)
        {
            Number = number;
        }

        public PromptResult(PromptResultCode code, string text)
            : this(code)
        {
            Text = text;
        }

        public PromptResultCode Code { get; }

        public double Number { get; }

        public string Text { get; }
    }
}
