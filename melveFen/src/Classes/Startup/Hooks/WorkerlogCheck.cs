/*
 * Run does no work and returns a no-op action; SortOrder is the largest int.
 */
using System;

namespace melveFen.Classes.Startup.Hooks;

internal class WorkerlogCheck : IStartupHook
{
   public bool StartWithWorker => false;
   public int SortOrder => Int32.MaxValue;
   
   public Action Run()
   {
      return () => { };
   }
}
