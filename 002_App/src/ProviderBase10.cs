using System.Collections.Generic;

public abstract class ProviderBase10 : ItemDescriptor
{
	protected ProviderBase10(ushort id) : base(id)
	{
	}

	/// <summary>
	/// Checks the length bytes at offset in source and returns the result of that check.
	/// </summary>
	public abstract bool Evaluate(ByteSource4 source, uint offset, uint length);

	/// <summary>
	/// These fields are public and mutable, with nothing here keeping them consistent.
	/// </summary>
	public bool IsParsed;

	public string Value;

	public string DisplayText;

	/// <summary>
	/// Each instance gets its own property map; keys are unique per map.
	/// </summary>
	public Dictionary<PropertyKey2, object> properties = new Dictionary<PropertyKey2, object>();
}
