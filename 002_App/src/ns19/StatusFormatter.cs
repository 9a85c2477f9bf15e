using ns60;

namespace ns19
{
	/// <summary>
	/// The words shown when a returned tune doesn't read.
	/// </summary>
	internal static class StatusFormatter
	{
		internal static string GetStatusText(ParseStatus status)
		{
			switch (status)
			{
				case ParseStatus.const_1:
					return "Invalid file.";
				case ParseStatus.const_2:
					return "Unsupported file version.";
				default:
					return status.ToString();
			}
		}
	}
}
