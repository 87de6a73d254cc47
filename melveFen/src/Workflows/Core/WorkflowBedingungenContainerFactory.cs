using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Workflows.Core.Interfaces;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Workflows.Core;

/// <summary>
/// Reads the conditions of a workflow (tWorkflowBedingung, in their order) for the object of an event.
/// </summary>
public class WorkflowBedingungenContainerFactory : IWorkflowBedingungenContainerFactory
{
    public WorkflowBedingungenContainer GetWorkflowBedingungenContainer(evneRel workflowdaten, IDispatchableObjekt objekt)
    {
        return new WorkflowBedingungenContainer((WorkflowBedingungVerknuepfung)workflowdaten.nBedingungVerknuepfung, GetWorkflowBedingungen(workflowdaten), objekt);
    }

    /// <summary>The stored conditions of the workflow, in their order.</summary>
    public List<WorkflowBedingung> GetWorkflowBedingungen(evneRel workflowdaten)
    {
        return DB.getDataRows("SELECT cEigenschaft, nOperator, cVergleichswert FROM dbo.tWorkflowBedingung WHERE kWorkflow = @kWorkflow ORDER BY kWorkflowBedingung",
                new pelriTix("kWorkflow", workflowdaten.kWorkflow))
            .Rows.Cast<DataRow>()
            .Select(zeile => new WorkflowBedingung(WorkflowEigenschaftList.FromXml(Convert.ToString(zeile["cEigenschaft"])),
                (WorkflowBedingungOperator)Convert.ToInt32(zeile["nOperator"]), Convert.ToString(zeile["cVergleichswert"])))
            .ToList();
    }
}
