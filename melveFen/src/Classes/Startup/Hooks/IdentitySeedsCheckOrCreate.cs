/*
 * Runs the stored procedure DB.spInitIdentitySeeds synchronously inside Run and returns an action
 * that does nothing.
 */
using System;
using prireTec;

namespace melveFen.Classes.Startup.Hooks;
public class IdentitySeedsCheckOrCreate : IStartupHook
{
   public bool StartWithWorker => true;
   
   public Action Run()
   {
      DB.executeCommandSQL("EXEC DB.spInitIdentitySeeds");

      return () => { };
   }
   public int SortOrder => 5;
}
