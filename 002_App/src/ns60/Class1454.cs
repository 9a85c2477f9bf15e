using System.Collections.Generic;

namespace ns60
{
	/// <summary>
	/// The controller kinds the program reads from a vehicle, with the bus protocol and request each
	/// answers on.
	/// </summary>
	internal static class Class1454
	{
		private static readonly ns15.EcuProtocol[] known = new ns15.EcuProtocol[]
		{
			new ns15.EcuProtocol(ItemKind.const_39, ns8.ModuleKind.flag_1, 16)
		};

		internal static IEnumerable<ns15.EcuProtocol> GetKnownControllers()
		{
			return known;
		}
	}
}
