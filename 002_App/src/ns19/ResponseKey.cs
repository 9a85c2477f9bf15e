namespace ns19
{
	/// <summary>
	/// Field keys of a service's answer. Besides the named ones, numbered ranges carry one entry
	/// per module: main module bytes from 1797512700, secondary module bytes from 1639130600, the
	/// file name from 1599724900 and the pad lengths from 1614281400 and 1837575700.
	/// </summary>
	internal enum ResponseKey
	{
		/// <summary>A message from the service, shown as is.</summary>
		const_3 = 3,
		/// <summary>A whole tune, as the tune file holds it.</summary>
		const_39 = 39,
		/// <summary>The number of the conversion engine that answered.</summary>
		const_42 = 42,
		/// <summary>Present in every complete answer.</summary>
		const_43 = 43,
		/// <summary>The name of the result.</summary>
		const_44 = 44,
		/// <summary>Firmware for the interface.</summary>
		const_51 = 51,
		/// <summary>The licence block to write to the interface.</summary>
		const_53 = 53,
		/// <summary>The licence area to write to the interface.</summary>
		const_55 = 55,
		/// <summary>An interface's serial (request).</summary>
		const_56 = 56,
		/// <summary>The number of licence records (request).</summary>
		const_57 = 57,
		/// <summary>The interface's licence area (request).</summary>
		const_58 = 58,
		/// <summary>The interface's licence block (request).</summary>
		const_59 = 59
	}
}
