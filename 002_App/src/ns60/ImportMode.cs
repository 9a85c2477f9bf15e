namespace ns60
{
	/// <summary>
	/// The state of the vehicle interface, as the connection reports it: up to const_2 it is not
	/// ready (none found, searching, found but not open); const_3 and const_4 mean its firmware
	/// must be brought up to date first; from const_5 on it is ready for work.
	/// </summary>
	internal enum ImportMode
	{
		const_0,
		const_1,
		const_2,
		const_3,
		const_4,
		const_5
	}
}
