/*
 * Exposes a settable static hook through which update progress messages leave the process; the
 * live ProgressSender reads it each time a progress effect runs.
 */
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;
using ServiceMessages = ZendaLix.ServiceMessages;
using ServiceBindings;

namespace SyroFenEnvironment
{
  [CompilationMapping(SourceConstructFlags.Module)]
  public static class UpdateEnvironment
  {
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Action<ServiceMessages.UpdateProgress> sendUpdateProgress
    {
      get
      {
        return UpdateProgressHolder.SendProgressAction;
      }
      set
      {
        UpdateProgressHolder.SendProgressAction = value;
      }
    }
  }
}

namespace ServiceBindings
{
  internal static class UpdateProgressHolder
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static Action<ServiceMessages.UpdateProgress> SendProgressAction;

    static UpdateProgressHolder()
    {
      // Starts null, so progress is dropped until a sender is assigned.
      SendProgressAction = null;
    }
  }
}
