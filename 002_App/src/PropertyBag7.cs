/*
 * Builds a string-keyed dictionary whose first entry is always the response status, stored under a
 * looked-up key. Every constructor chains down to the status-only one, then adds the caller's
 * pairs in argument order. Dictionary.Add throws ArgumentException on a duplicate key. So
 * construction fails if a caller key repeats another caller key or matches the status key.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Dictionary of named values that always holds the status code.
/// </summary>
internal sealed class PropertyBag7 : Dictionary<string, object>
{
    public PropertyBag7(ResponseStatus status)
    {
        // The enum is cast first, so the stored value is a boxed int, not a ResponseStatus.
        Add(SeedTable3.GetString(2000332375), (int)status);
    }

    public PropertyBag7(ResponseStatus status, Dictionary<string, object> properties)
        : this(status)
    {
        // A null properties argument throws when this loop enumerates it.
        foreach (var pair in properties)
        {
            Add(pair.Key, pair.Value);
        }
    }

    public PropertyBag7(ResponseStatus status, string key1, object value1)
        : this(status)
    {
        Add(key1, value1);
    }

    /// <summary>
    /// The fixed-arity overloads chain upward. With three pairs the adds run in this order: status,
    /// key1, key2, key3.
    /// </summary>
    public PropertyBag7(ResponseStatus status, string key1, object value1, string key2, object value2)
        : this(status, key1, value1)
    {
        Add(key2, value2);
    }

    public PropertyBag7(ResponseStatus status, string key1, object value1, string key2, object value2, string key3, object value3)
        : this(status, key1, value1, key2, value2)
    {
        Add(key3, value3);
    }

    public PropertyBag7(ResponseStatus status, string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4)
        : this(status, key1, value1, key2, value2, key3, value3)
    {
        Add(key4, value4);
    }

    public PropertyBag7(ResponseStatus status, string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5)
        : this(status, key1, value1, key2, value2, key3, value3, key4, value4)
    {
        Add(key5, value5);
    }

    public PropertyBag7(ResponseStatus status, params KeyValuePair<string, object>[] properties)
        : this(status)
    {
        foreach (var pair in properties)
        {
            Add(pair.Key, pair.Value);
        }
    }

    public PropertyBag7(ResponseStatus status, params Tuple<string, object>[] properties)
        : this(status)
    {
        foreach (var pair in properties)
        {
            // Item1 is the key, so a null Item1 makes Add throw ArgumentNullException.
            Add(pair.Item1, pair.Item2);
        }
    }
}
