using System;

namespace ns60
{
	/// <summary>
	/// The actions a controller row offers, as flags.
	/// </summary>
	[Flags]
	internal enum Enum80
	{
		Write = 1
	}
}
