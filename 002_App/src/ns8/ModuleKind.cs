using System;

namespace ns8
{
	/// <summary>
	/// The bus protocols a controller answers on; a read records the set it used.
	/// </summary>
	[Flags]
	internal enum ModuleKind : ushort
	{
		flag_1 = 1,
		EcuRequest = 2,
		flag_3 = 4,
		SecurityAccess = 8,
		GMLAN = 16,
		GMDS2 = 32,
		EcuCommunication = 64,
		Enhanced = 128
	}
}
