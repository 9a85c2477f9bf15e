/*
 * Defines a sealed IOException subtype with empty, message, and message-plus-inner-exception
 * constructors, so callers catching IOException also receive it.
 */
using System;
using System.IO;

namespace App.FileIO
{
    internal sealed class FileIOException : IOException
    {
        public FileIOException()
        {
        }

        public FileIOException(string message)
            : base(message)
        {
        }

        public FileIOException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
