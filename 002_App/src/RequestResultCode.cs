/*
 * Outcome codes for a request run: None is 0 and the default, and Succeeded is 4. The using
 * directive supplies ObsoleteAttribute for the last three members.
 */
using System;

internal enum RequestResultCode
{
    None,
    FailedToStart,
    Aborted,
    TimedOut,
    Succeeded,
    /// <summary>
    /// The false argument makes uses of these members raise warnings, not errors, so existing code
    /// still compiles; their values stay 5, 6 and 7.
    /// </summary>
    [Obsolete("It's not a function of RequestResultCodes to provide routine specific errors directly. Requests that have errors have still succeeded, but should provide the error information deeper in the implementation of the Request.", false)]
    IncorrectPacketSize,
    [Obsolete("It's not a function of RequestResultCodes to provide routine specific errors directly. Requests that have errors have still succeeded, but should provide the error information deeper in the implementation of the Request.", false)]
    ChecksumInvalid,
    [Obsolete("It's not a function of RequestResultCodes to provide routine specific errors directly. Requests that have errors have still succeeded, but should provide the error information deeper in the implementation of the Request.", false)]
    Failed
}
