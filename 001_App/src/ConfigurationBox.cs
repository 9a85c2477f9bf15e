/*
 * Wraps a non-empty set of key/value pairs as a ValueEquality value. Each constructor throws
 * ArgumentNullException on null input and ArgumentException on an empty one, then builds the
 * entries collection through EmptyBoxes.bwke. The obsolete constructor converts an existing
 * BoxCollection2 element by element with KeyValueBox.cygo. The dictionary constructors wrap every
 * pair in a KeyValueBox and add it to a BoxBuilder sized to the pair count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal sealed partial class ConfigurationBox : ValueEquality
{
	private readonly EmptyBoxes entries;

	[Obsolete("Use 'GetInstance' instead")]
	public ConfigurationBox(BoxCollection2 values)
	{
		if (values == null)
		{
			throw new ArgumentNullException(StringResolver2.tec(-1666476841));
		}
		if (values.Count < 1)
		{
			throw new ArgumentException(StringResolver2.tec(-1666471866), StringResolver2.tec(-1666476830));
		}
		// Each element is converted by KeyValueBox.cygo, unlike the other constructors, which
		// build KeyValueBox instances directly.
		this.entries = EmptyBoxes.bwke(values, new Func<ValueEquality, ValueEquality>(ConfigurationBox.KeyValueBox.cygo));
	}

	public ConfigurationBox(IDictionary<string, string> pairs)
	{
		KeyValuePair<string, string> keyValuePair = default(KeyValuePair<string, string>);
		if (pairs == null)
		{
			throw new ArgumentNullException(StringResolver2.tec(-1666476819));
		}
		if (pairs.Count < 1)
		{
			throw new ArgumentException(StringResolver2.tec(-1666471866), StringResolver2.tec(-1666476808));
		}
		BoxBuilder builder = new BoxBuilder(pairs.Count);
		using (IEnumerator<KeyValuePair<string, string>> enumerator = pairs.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				keyValuePair = enumerator.Current;
				// String keys and values are each wrapped in an ObjectIdentifier first, so both
				// dictionary constructors store the same KeyValueBox shape.
				ObjectIdentifier key = new ObjectIdentifier(keyValuePair.Key);
				ObjectIdentifier value = new ObjectIdentifier(keyValuePair.Value);
				builder.dtgh(new ConfigurationBox.KeyValueBox(key, value));
			}
		}
		this.entries = EmptyBoxes.bwke(builder);
	}

	public ConfigurationBox(IDictionary<ObjectIdentifier, ObjectIdentifier> pairs)
	{
		KeyValuePair<ObjectIdentifier, ObjectIdentifier> keyValuePair = default(KeyValuePair<ObjectIdentifier, ObjectIdentifier>);
		if (pairs == null)
		{
			throw new ArgumentNullException(StringResolver2.tec(-1666476925));
		}
		if (pairs.Count < 1)
		{
			throw new ArgumentException(StringResolver2.tec(-1666471866), StringResolver2.tec(-1666476914));
		}
		BoxBuilder builder = new BoxBuilder(pairs.Count);
		using (IEnumerator<KeyValuePair<ObjectIdentifier, ObjectIdentifier>> enumerator = pairs.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				keyValuePair = enumerator.Current;
				// A null value in the dictionary reaches the KeyValueBox constructor, which throws
				// ArgumentNullException and abandons the build.
				builder.dtgh(new ConfigurationBox.KeyValueBox(keyValuePair.Key, keyValuePair.Value));
			}
		}
		this.entries = EmptyBoxes.bwke(builder);
	}

	public sealed partial class KeyValueBox : ValueEquality
	{
		private readonly ObjectIdentifier key;

		private readonly ObjectIdentifier value;

		public KeyValueBox(ObjectIdentifier key, ObjectIdentifier value)
		{
			// Both parts are required, and both checks run before either field is set, so no
			// half-filled instance is produced.
			if (key == null)
			{
				throw new ArgumentNullException(StringResolver2.tec(-1666476863));
			}
			if (value == null)
			{
				throw new ArgumentNullException(StringResolver2.tec(-1666476852));
			}
			this.key = key;
			this.value = value;
		}
	}
}
