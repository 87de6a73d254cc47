using System;
using System.ComponentModel;
using System.Reflection;
using melveFen.Workflows.Core.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Proxy.Log.Detail
{
    /// <summary>
    /// A log entry (tWorkflowLog) of a run; the action is named as the workflow management names it, from the action's
    /// XML (tWorkflowAktion.cAktion) that the log's query joins.
    /// </summary>
    public class WorkflowLogDetailViewModel : IWorkflowLogDetailViewModel
    {
        public WorkflowLogDetailViewModel(int sort, evneRellog log, IWorkflowActionFactory workflowActionFactory)
        {
            Sort = sort;
            Log = log;
            Aktion = AktionName(log.GetStringOrDefault("cAktion"), workflowActionFactory);
        }

        public int Sort { get; }
        public DateTime Datum => Log.dDatum;
        public string Aktion { get; }
        public evneRellog.LogLevel Level => Log.nTyp;
        public string Message => Log.cLog;
        public evneRellog Log { get; }

        /// <summary>The display name of the entry's action; empty for an entry of no action or of one since deleted.</summary>
        private static string AktionName(string cAktion, IWorkflowActionFactory workflowActionFactory)
        {
            if (string.IsNullOrEmpty(cAktion))
            {
                return string.Empty;
            }

            Type typ = workflowActionFactory.DeserializeAktion(cAktion).GetType();
            return typ.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? typ.Name;
        }
    }
}
