/*
 * Holds a private flag and two big-integer values, both required.
 */
using System;

internal sealed class KeyPairHolder2
{
    private readonly bool _isPrivate;
    private readonly BigIntValue _first;
    private readonly BigIntValue _second;

    public KeyPairHolder2(bool isPrivate, BigIntValue first, BigIntValue second)
    {
        // Both values are checked before any field is assigned, so a failed call leaves no partly
        // built object.
        if (first == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666975545));
        }
        if (second == null)
        {
            throw new ArgumentNullException(StringResolver2.Get(-1666975531));
        }
        _isPrivate = isPrivate;
        _first = first;
        _second = second;
    }
}
