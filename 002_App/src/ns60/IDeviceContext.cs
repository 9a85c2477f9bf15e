namespace ns60
{
	/// <summary>
	/// An interface device the user connects.
	/// </summary>
	internal interface IDeviceContext
	{
		void Connect();

		bool IsConnected();
	}
}
