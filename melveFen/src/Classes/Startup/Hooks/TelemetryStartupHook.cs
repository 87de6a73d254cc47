/*
 * Run does no work and returns an action that also does nothing.
 */
using System;

namespace melveFen.Classes.Startup.Hooks;

internal class TelemetryStartupHook : IStartupHook
{
   public bool StartWithWorker => true;

   public Action Run()
   {
      return () => { };
   }

   public int SortOrder => 100;
}
