/*
 * Defines a sealed exception for archive errors, taking an optional message and no inner
 * exception.
 */
using System;

namespace App.Archives2
{
    internal sealed class ArchiveException : Exception
    {
        public ArchiveException()
        {
        }

        /// <summary>
        /// Carries only the message, so callers can't attach an underlying cause.
        /// </summary>
        public ArchiveException(string message)
            : base(message)
        {
        }
    }
}
