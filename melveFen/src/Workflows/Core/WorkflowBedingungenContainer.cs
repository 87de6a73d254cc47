using System.Collections.Generic;
using System.Linq;
using melveFen.Workflows.Core.Interfaces;

namespace melveFen.Workflows.Core;

/// <summary>
/// The conditions of one workflow applied to one object of an event: whether the workflow runs on it, as its
/// <see cref="WorkflowBedingungVerknuepfung"/> joins them; a workflow without conditions runs.
/// </summary>
public class WorkflowBedingungenContainer : IWorkflowBedingung
{
    private readonly WorkflowBedingungVerknuepfung _verknuepfung;
    private readonly object _objekt;

    public WorkflowBedingungenContainer(WorkflowBedingungVerknuepfung verknuepfung, List<WorkflowBedingung> bedingungen, object objekt)
    {
        _verknuepfung = verknuepfung;
        AlleBedingungen = bedingungen;
        _objekt = objekt;
    }

    public List<WorkflowBedingung> AlleBedingungen { get; }

    public bool IsTrue
    {
        get
        {
            switch (_verknuepfung)
            {
                case WorkflowBedingungVerknuepfung.MindestensEine:
                    return AlleBedingungen.Count == 0 || AlleBedingungen.Any(bedingung => bedingung.IsTrue(_objekt));
                case WorkflowBedingungVerknuepfung.Keine:
                    return !AlleBedingungen.Any(bedingung => bedingung.IsTrue(_objekt));
                default:
                    return AlleBedingungen.All(bedingung => bedingung.IsTrue(_objekt));
            }
        }
    }
}
