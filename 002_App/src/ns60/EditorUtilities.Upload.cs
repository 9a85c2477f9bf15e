using System;

namespace ns60
{
	/// <summary>
	/// The program's static helpers. This part holds the members the upload screens call.
	/// </summary>
	internal static partial class EditorUtilities
	{
		/// <summary>
		/// A progress content can be sent once; sending it after it was disposed throws.
		/// </summary>
		internal static void ThrowIfDisposed(App.Streams.ProgressStreamContent content)
		{
			if (content.isDisposed)
			{
				throw new ObjectDisposedException(content.GetType().FullName);
			}
		}
	}
}
