/*
 * Sealed ValidationException subtype with an optional message; it adds nothing else.
 */
namespace App.Validation
{
    internal sealed class ParseException : ns10.ValidationException
    {
        public ParseException()
        {
        }

        public ParseException(string message)
            : base(message)
        {
        }
    }
}
