/*
 * Keeps a log file path and, only when rotateExistingLog is false, opens an append-mode stream on
 * it; otherwise the stream stays null.
 */
using System.Diagnostics;
using System.IO;

sealed class AppendLog : LoggingBase {
	public readonly string FilePath;
	FileStream stream;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	int writeCount;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	bool autoFlush;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	int maxLength;
	public AppendLog(string name, bool rotateExistingLog) {
		FilePath = name;
		if (!rotateExistingLog)
		{
			stream = new FileStream(name, FileMode.Append);
		}
	}
}
