using System.Net;
using System.Net.Sockets;

internal partial class ResponseError
{
    /// <summary>
    /// Every field starts at its success or empty value, so a default-constructed instance reports
    /// no failure.
    /// </summary>
    private ResponseStatus responseCode = ResponseStatus.None;
    private string message = null;
    private SocketError socketError = SocketError.Success;
    private WebExceptionStatus webStatus = WebExceptionStatus.Success;
    private HttpStatusCode httpStatus = HttpStatusCode.OK;
    public ResponseError() { }

    /// <summary>
    /// Web and HTTP statuses both go through the same overloaded setter instead of the ResponseCode
    /// property.
    /// </summary>
    public ResponseError(WebExceptionStatus status)
    {
        aehm(status);
    }

    public ResponseError(HttpStatusCode status)
    {
        aehm(status);
    }

    public ResponseError(ResponseStatus status)
    {
        ResponseCode = status;
    }

    public ResponseStatus ResponseCode { get => responseCode; set => responseCode = value; }
}
