/*
 * Describes a failed response with socket, web-exception, HTTP and response-code fields, each of
 * which starts at a success or default value. Each constructor sets at most one of them; web and
 * HTTP statuses go through dlda overloads.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.Logging;

internal partial class ResponseError
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private SocketError socketError = SocketError.Success;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private WebExceptionStatus status = WebExceptionStatus.Success;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private HttpStatusCode httpStatus = HttpStatusCode.OK;

	/// <summary>
	/// Starts at the zero value of Kind.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private Kind responseCode = default;

	/// <summary>
	/// No constructor sets this, so it stays null unless other members assign it.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string message;

	public Kind ResponseCode
	{
		get
		{
			return responseCode;
		}
		set
		{
			responseCode = value;
		}
	}

	public ResponseError()
	{
	}

	public ResponseError(WebExceptionStatus webStatus)
	{
		dlda(webStatus);
	}

	public ResponseError(HttpStatusCode statusCode)
	{
		dlda(statusCode);
	}

	public ResponseError(Kind code)
	{
		// This assignment goes through the property. The socket, web and HTTP fields keep their
		// defaults.
		ResponseCode = code;
	}
}
