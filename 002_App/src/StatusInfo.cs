/*
 * Pairs a Status code with an optional message; the one-argument constructor leaves Message null.
 */
using System.Diagnostics.CodeAnalysis;

internal sealed class StatusInfo
{
    public readonly string Message;
    public readonly Status Code = default;

    public StatusInfo(Status code)
    {
        Code = code;
    }

    public StatusInfo(Status code, string message)
    : this(code)
    {
        Message = message;
    }
}
