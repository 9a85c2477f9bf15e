/*
 * Flattens dictionary values, each either a single handler or a list of handlers, into one lazy
 * sequence in the dictionary's enumeration order.
 */
using System;
using System.Collections.Generic;

internal sealed partial class FlattenedItems : IReadOnlyCollection<RequestHandler9>
{
    private static IEnumerable<RequestHandler9> Flatten(Dictionary<EncodedText, object> valueDictionary)
    {
        foreach (object value in valueDictionary.Values)
        {
            if (value is List<RequestHandler9> list)
            {
                foreach (RequestHandler9 item in list)
                {
                    yield return item;
                }
            }
            else if (value is RequestHandler9 single)
            {
                yield return single;
            }
            else
            {
                // Any other value, including null, throws when enumeration reaches it, after
                // earlier items have already been yielded.
                throw new InvalidOperationException();
            }
        }
    }
}
