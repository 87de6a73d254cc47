/*
 * Installs the static delegate Tools.WorkflowHelper.InvokeWorkflowInsertKunde during Run and
 * returns an action that does nothing. For a given kKunde, the delegate looks up the dispatchable
 * contact object. Only when one exists does it notify receivers with the Create event and a
 * navigation refresh.
 */
using melveFen.Workflows.Core;
using prireTec;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using cyteVo;


using Action = System.Action;
using DispatcherArgs = cyteVo.NotifyArguments;

namespace melveFen.Classes.Startup.Hooks;

public class PlattformHook : IStartupHook
{
   public bool StartWithWorker => true;

   public Action Run()
   {
      Tools.WorkflowHelper.InvokeWorkflowInsertKunde = kKunde =>
      {
         var workflowObjekt1 = evneRelObjektList.Instance.GetDispatchableObjekt(WorkflowObjectId.ContactManagement_Contact, kKunde);
         if (workflowObjekt1 != null)
         {
            cyteVo.cyteVo.NotifyReceiver(workflowObjekt1, (int)WorkflowEvent.Create, DispatcherArgs.NavigationRefresh);
         }
      };

      return () => { };
   }

   public int SortOrder => -2147483548; // int.MinValue + 100
}
