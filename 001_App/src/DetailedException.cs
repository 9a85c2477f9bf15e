/*
 * An exception that carries an extra detail string alongside the usual message and inner
 * exception, and hides that string from the debugger's variable windows.
 */
using System;
using System.Diagnostics;

internal sealed class DetailedException : Exception
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string detail;

	public DetailedException(string detail, string message, Exception innerException)
		: base(message, innerException)
	{
		this.detail = detail;
	}
}
