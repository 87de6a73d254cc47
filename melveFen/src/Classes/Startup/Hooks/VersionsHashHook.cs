/*
 * Starts WawiVersionChecker inside Run; int.MinValue is the lowest SortOrder any hook can have.
 */
using System;
using melveFen.Classes.UpdateChecker;

namespace melveFen.Classes.Startup.Hooks;

internal class VersionsHashHook : IStartupHook
{
   public bool StartWithWorker => true;

   public Action Run()
   {
      WawiVersionChecker.Start();
      return () => { };
   }

   public int SortOrder => int.MinValue;
}
