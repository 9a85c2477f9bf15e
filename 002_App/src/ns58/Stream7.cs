/*
 * Declares a three-level exception chain: RequestException derives from ProtocolException, and the
 * sealed ResponseException derives from RequestException. A catch of ProtocolException therefore
 * also receives the other two, and each type offers only empty and message constructors.
 */
using System;

namespace ns58
{
    internal class ProtocolException : Exception
    {
        public ProtocolException()
        {
        }

        public ProtocolException(string message)
            : base(message)
        {
        }
    }
}

namespace ns29
{
    internal class RequestException : ns58.ProtocolException
    {
        public RequestException()
        {
        }

        public RequestException(string message)
            : base(message)
        {
        }
    }
}

namespace ns10
{
    internal sealed class ResponseException : ns29.RequestException
    {
        public ResponseException()
        {
        }

        public ResponseException(string message)
            : base(message)
        {
        }
    }
}
