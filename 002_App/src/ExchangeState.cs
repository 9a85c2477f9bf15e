using System.Collections.Generic;
using System.Diagnostics;

internal sealed class ExchangeState : AnimationState
{
   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
   private bool isActive;
   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
   private ConnectionOptions16 options;
   [DebuggerBrowsable(DebuggerBrowsableState.Never)]
   private bool isCompleted;
   /// <summary>
   /// The list is created with the object and never reassigned, so callers may add to it without a
   /// null check.
   /// </summary>
   public readonly List<ProfileId> PendingItems = new List<ProfileId>();
   public ExchangeState()
   {
   }
}
