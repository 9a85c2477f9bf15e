namespace ns60
{
	/// <summary>
	/// The hardware kind of a controller, the key EcuProtocolFactory looks protocols up by.
	/// Stored in the tune file as its number, so kinds not named here still read back.
	/// </summary>
	internal enum ItemKind
	{
		const_39 = 39,
		/// <summary>The electronic throttle controller.</summary>
		ThrottleController = 40,
		/// <summary>A controller whose OS identifiers are ten characters long.</summary>
		ShortIdController = 41
	}
}
