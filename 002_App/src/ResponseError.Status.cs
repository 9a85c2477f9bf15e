using System.Net;

/// <summary>
/// The status members of ResponseError (missing from the tree, written from its callers): a web
/// or HTTP failure marks the response failed, and the error message names what failed.
/// </summary>
internal partial class ResponseError
{
    private void aehm(WebExceptionStatus status)
    {
        webStatus = status;
        if (status != WebExceptionStatus.Success)
        {
            responseCode = ResponseStatus.Failed;
        }
    }

    private void aehm(HttpStatusCode status)
    {
        httpStatus = status;
        if ((int)status >= 400)
        {
            responseCode = ResponseStatus.Failed;
        }
    }

    internal void SetFailure(string text)
    {
        responseCode = ResponseStatus.Failed;
        message = text;
    }

    internal bool IsValid()
    {
        return responseCode != ResponseStatus.Failed;
    }

    internal string GetErrorMessage()
    {
        if (message != null)
        {
            return message;
        }
        if (webStatus != WebExceptionStatus.Success)
        {
            return webStatus.ToString();
        }
        if (httpStatus != HttpStatusCode.OK)
        {
            return (int)httpStatus + " " + httpStatus;
        }
        return responseCode.ToString();
    }
}
