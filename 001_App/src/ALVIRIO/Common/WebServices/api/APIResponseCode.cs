/*
 * Result codes for web service API calls, grouped by numeric range: general outcomes, then
 * submission, field, pending, authorization, storage, cryptographic, cancellation and response
 * checks, with hardware and source codes above 1000.
 */
namespace ALVIRIO.Common.WebServices.api
{
    public enum APIResponseCode
    {
        /// <summary>
        /// Zero is the default value of an unset enum field, so an uninitialized code reads as
        /// Unknown rather than Success.
        /// </summary>
        Unknown = 0,
        Success = 1,
        Failed = 2,
        Exception = 3,
        Deprecated = 4,
        SubmissionInvalid = 10,
        ClientVersionNotSupported = 11,
        RequiredFieldMissing = 20,
        RequiredFieldOutOfRange = 21,
        ResponsePendingRetryLater = 30,
        ResponsePendingWillEMailWhenReady = 31,
        NotAuthorized = 40,
        NoLicenseFound = 41,
        CallProtectedServicesFailed = 50,
        FileNotFound = 51,
        WriteToBlobFailed = 52,
        EncryptFailed = 60,
        DecryptFailed = 61,
        SignFailed = 62,
        VerifyFailed = 63,
        HashVerificationFailed = 64,
        Canceled = 70,
        InternalException = 71,
        ResponseInvalid = 80,
        ResponseRequiredFieldMissing = 81,
        ResponseRequiredFieldOutOfRange = 82,
        HardwareUnlockRequired = 1001,
        SourceOpenFailed = 1101,
        SourceImportFailed = 1102,
        SourceExportFailed = 1103,
    }
}
