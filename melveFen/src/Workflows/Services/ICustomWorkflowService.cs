/*
 * Runs a custom event workflow for a list of object keys, and shows an event selector that returns
 * an int.
 */
using cyteVo;
using System.Collections.Generic;

namespace melveFen.Workflows.Services;

public interface ICustomWorkflowService
{
    void ExecuteCustomWorkflow(int customEvent, IList<int> objektPksList, CustomNotificationData customNotificationData = null);
    int ShowEventSelector();
}
