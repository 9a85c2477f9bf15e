namespace ns19
{
	/// <summary>
	/// The words shown for a request's end.
	/// </summary>
	internal static class StatusText
	{
		internal static string GetText(ResultStatus status)
		{
			switch (status)
			{
				case ResultStatus.const_1:
					return "Completed.";
				case ResultStatus.const_2:
					return "License not found.";
				case ResultStatus.const_3:
					return "Not supported.";
				case ResultStatus.const_4:
					return "Unable to connect.";
				default:
					return status.ToString();
			}
		}
	}
}
