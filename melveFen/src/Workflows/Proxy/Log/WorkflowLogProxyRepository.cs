/*
 * Loads workflow log entries on a background thread and turns them into parent view models, each
 * holding the numbered detail rows of one workflow run. FindAll passes the filter to
 * LoadDataByFilter, which builds a date-bounded query, optionally narrowed by workflow and object
 * id, then groups and numbers the rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using melveFen.Workflows.Core.Aktionen;
using melveFen.Workflows.Proxy.Log.Detail;
using melveFen.Workflows.Proxy.Log.Parent;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Proxy.Log
{
    public class WorkflowLogProxyRepository : IWorkflowLogProxyRepository
    {
        public async Task<BindingList<IWorkflowLogParentViewModel>> FindAll(IWorkflowLogFilter filter)
        {
            BindingList<IWorkflowLogParentViewModel> list = null;
            // The query runs off the calling thread; list is set inside the lambda and read only
            // after the await completes.
            await Task.Run((() =>
            {
                list = LoadDataByFilter(filter);
            }));

            return list;
        }

        private BindingList<IWorkflowLogParentViewModel> LoadDataByFilter(IWorkflowLogFilter filter)
        {
            BindingList<IWorkflowLogParentViewModel> result = new BindingList<IWorkflowLogParentViewModel>();
            evneRellogList workflowlogList = new evneRellogList();
            List<pelriTix> parameters = new List<pelriTix>();
            string whereWorkflowId = string.Empty;
            string whereObjId = string.Empty;
            // A key of zero or less means no workflow restriction; the key is written straight
            // into the SQL text, while the object id goes through a parameter.
            if (filter.Workflow.kWorkflow > 0)
            {
                whereWorkflowId = $"AND tWorkflowLog.kWorkflow = {filter.Workflow.kWorkflow}";
            }

            if (!string.IsNullOrEmpty(filter.ObjectId))
            {
                whereObjId = "AND cObjectId LIKE @objectId";
                // Wildcards on both sides make this a substring match, e.g. "12" matches "A123".
                parameters.Add(new pelriTix("objectId", $"%{filter.ObjectId}%"));
            }

            DateTime from = new DateTime(filter.From.Year, filter.From.Month, filter.From.Day);
            // The upper bound is the start of the day after To and is exclusive, so the whole day is included, e.g.
            // To 5 March gives 06.03 00:00:00. Time parts of From are dropped.
            DateTime to = new DateTime(filter.To.Year, filter.To.Month, filter.To.Day).AddDays(1);
            parameters.Add(new pelriTix("from", from));
            parameters.Add(new pelriTix("to", to));

            // TOP 1000 with descending kWorkflowLog keeps only the newest 1000 matching rows, so a
            // wide date range can leave a run partly loaded.
            workflowlogList.fillListFromDB($@"SELECT TOP 1000 tWorkflowLog.*, tWorkflowAktion.*, CONVERT(nvarchar(30), tWorkflowLog.dDatum, 21) AS SortDate, isNull(tWorkflow.cName, '') as WorkflowName
                                  FROM tWorkflowLog 
                                    LEFT JOIN tWorkflowAktion ON tWorkflowAktion.kWorkflowAktion = tWorkflowLog.kWorkflowAktion 
                                    LEFT JOIN tWorkflow  ON tWorkflowLog.kWorkflow = tWorkflow.kWorkflow
                                    WHERE dDatum >= @from AND dDatum < @to {whereObjId} {whereWorkflowId}
                                    ORDER BY tWorkflowLog.kWorkflowLog DESC
                                ", MissingPropertiesMode.NoCheck, parameters.ToArray());

            WorkflowActionFactory workflowActionFactory = new WorkflowActionFactory();
            // GroupBy keeps first-appearance order, so parents come newest run first.
            var group = workflowlogList.GroupBy(a => new { a.uniqueId, a.kWorkflow });
            foreach (var group_kv in group)
            {
                // curr restarts per group; Reverse puts each group's rows in ascending key order,
                // so the oldest entry gets number 1.
                int curr = 0;
                IWorkflowLogParentViewModel parent = new
                        WorkflowLogParentViewModel(new BindingList<IWorkflowLogDetailViewModel>(group_kv.Reverse().Select<evneRellog, IWorkflowLogDetailViewModel>(a => new WorkflowLogDetailViewModel(++curr, a, workflowActionFactory)).ToList()));
                result.Add(parent);
            }

            return result;
        }

        public IList<WorkflowProxy> GetAllPossibleWorkflows()
        {
            // Each workflow record yields one proxy.
            return evneRelList.FindAll().Select(a => new WorkflowProxy(a)).ToList();
        }
    }
}
