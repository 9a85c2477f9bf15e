namespace ns15
{
	/// <summary>
	/// The role of a controller in the vehicle; const_4 is the ECM.
	/// </summary>
	internal enum ModuleKind
	{
		const_4 = 4
	}
}
