namespace ns60
{
	/// <summary>
	/// An interface device the user connects and disconnects.
	/// </summary>
	internal interface IDeviceContext
	{
		void Connect();

		void Disconnect();

		bool IsConnected();
	}
}
