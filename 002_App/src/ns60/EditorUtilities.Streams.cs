using System.IO;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the pass-through streams' (ns55.StreamWrapper).
	/// </summary>
	internal static partial class EditorUtilities
	{
		/// <summary>
		/// Closes the stream a wrapper passes through to, as the wrapper itself closes.
		/// </summary>
		internal static void CloseInnerStream(Stream innerStream)
		{
			innerStream.Close();
		}
	}
}
