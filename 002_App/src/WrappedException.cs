using System;
using System.Diagnostics;

/// <summary>
/// Keeps a context string beside the message and inner exception, so the original error and its
/// cause travel together.
/// </summary>
internal sealed class WrappedException : Exception
{
   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
   private readonly string context;
   public WrappedException(string context, string message, Exception innerException) : base(message, innerException)
   {
      this.context = context;
   }
}
