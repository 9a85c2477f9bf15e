/*
 * Sealed subtype of AppException with an optional message; it adds no data of its own.
 */
namespace App.Requests
{
    internal sealed class StateException : ns15.AppException
    {
        public StateException()
        {
        }

        public StateException(string message)
            : base(message)
        {
        }
    }
}
