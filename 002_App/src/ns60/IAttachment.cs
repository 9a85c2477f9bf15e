using System.Collections.Generic;

namespace ns60
{
	/// <summary>
	/// A record the interface device holds (a licence, a credit count, its own details): a type
	/// code, lettered text fields and an amount.
	/// </summary>
	internal interface IAttachment
	{
		int imethod_0();

		IDictionary<string, string> imethod_1();

		int imethod_2();

		object imethod_3();
	}
}
