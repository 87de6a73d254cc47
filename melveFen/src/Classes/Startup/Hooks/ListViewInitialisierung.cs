/*
 * Calls ListViewInitializer.Initialize directly inside Run and returns an action that does
 * nothing.
 */
using melveFen.Classes.ListView;

namespace melveFen.Classes.Startup.Hooks;

internal class ListViewInitialisierung : IStartupHook
{
   public bool StartWithWorker => true;

   public Action Run()
   {
      ListViewInitializer.Initialize();

      return () => { };
   }

   public int SortOrder => 0;
}
