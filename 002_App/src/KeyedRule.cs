/*
 * Pairs a required EncodedText identifier, which throws when null, with a payload that may be
 * null.
 */
using System;

internal sealed class KeyedRule : IdentifiedObject
{
    private readonly PayloadBuffer7 parameters;

    private readonly EncodedText identifier;

    public KeyedRule(EncodedText id, PayloadBuffer7 payload)
    {
        identifier = id ?? throw new ArgumentNullException(StringCache.LookupString(-1644818827));
        parameters = payload;
    }
}
