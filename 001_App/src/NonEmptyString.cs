/*
 * Wraps a string and throws ArgumentNullException for empty strings as well as null ones.
 */
using System;

internal sealed class NonEmptyString
{
    public readonly string Value;

    public NonEmptyString(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            throw new ArgumentNullException();
        }
        Value = value;
    }
}
