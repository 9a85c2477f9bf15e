namespace ns19
{
	/// <summary>
	/// How a request to an outside service ended. const_0 is "nothing to say".
	/// </summary>
	internal enum ResultStatus
	{
		const_0,
		/// <summary>Done.</summary>
		const_1,
		/// <summary>The service holds no licence for the request.</summary>
		const_2,
		/// <summary>The service can't do this kind of request.</summary>
		const_3,
		/// <summary>The service could not be reached.</summary>
		const_4
	}
}
