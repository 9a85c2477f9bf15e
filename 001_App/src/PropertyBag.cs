/*
 * Builds a string-to-object dictionary that always starts with one entry holding the status as an
 * int under a key from SecondaryKeyTables.Lookup, then adds caller pairs. Fixed-arity constructors
 * chain to the one with one pair fewer, so one to five pairs are added in argument order; other
 * overloads copy from a dictionary, a KeyValuePair array or a Tuple array.
 */
using System.Collections.Generic;

sealed class PropertyBag : System.Collections.Generic.Dictionary<string, object>
{
    public PropertyBag(ResponseStatus kind)
    {
        // Storing (int)kind boxes an int rather than the enum, so readers must unbox it as int.
        this.Add(SecondaryKeyTables.Lookup(2000332375), (int)kind);
    }
    public PropertyBag(ResponseStatus kind, System.Collections.Generic.Dictionary<string, object> values)
        : this(kind)
    {
        // Add throws ArgumentException on a key already present, including the status key.
        foreach (KeyValuePair<string, object> entry in values)
        {
            this.Add(entry.Key, entry.Value);
        }
    }
    public PropertyBag(ResponseStatus kind, string key1, object value1)
        : this(kind)
    {
        this.Add(key1, value1);
    }
    /// <summary>
    /// With two pairs, this(kind) adds the status, the chained call adds key1, then this body adds
    /// key2: three entries.
    /// </summary>
    public PropertyBag(ResponseStatus kind, string key1, object value1, string key2, object value2)
        : this(kind, key1, value1)
    {
        this.Add(key2, value2);
    }
    public PropertyBag(ResponseStatus kind, string key1, object value1, string key2, object value2, string key3, object value3)
        : this(kind, key1, value1, key2, value2)
    {
        this.Add(key3, value3);
    }
    public PropertyBag(ResponseStatus kind, string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4)
        : this(kind, key1, value1, key2, value2, key3, value3)
    {
        this.Add(key4, value4);
    }
    public PropertyBag(ResponseStatus kind, string key1, object value1, string key2, object value2, string key3, object value3, string key4, object value4, string key5, object value5)
        : this(kind, key1, value1, key2, value2, key3, value3, key4, value4)
    {
        this.Add(key5, value5);
    }
    public PropertyBag(ResponseStatus kind, params KeyValuePair<string, object>[] entries)
        : this(kind)
    {
        foreach (System.Collections.Generic.KeyValuePair<string, object> keyValuePair in entries)
        {
            this.Add(keyValuePair.Key, keyValuePair.Value);
        }
    }
    public PropertyBag(ResponseStatus kind, params System.Tuple<string, object>[] entries)
        : this(kind)
    {
        // Item1 becomes the key, so a null Item1 makes Add throw.
        foreach (System.Tuple<string, object> tuple in entries)
        {
            this.Add(tuple.Item1, tuple.Item2);
        }
    }
}
