/*
 * Declares an exception chain: AppException derives from Exception, and ValidationException
 * derives from AppException. A handler that catches AppException therefore also receives
 * validation errors.
 */
using System;

namespace ns15
{
    internal class AppException : Exception
    {
        public AppException()
        {
        }

        public AppException(string message)
            : base(message)
        {
        }
    }
}

namespace ns10
{
    internal class ValidationException : ns15.AppException
    {
        public ValidationException()
        {
        }

        public ValidationException(string message)
            : base(message)
        {
        }
    }
}
