namespace melveFen.Workflows.Core;

/// <summary>
/// How a condition compares the value of its property with its comparison value (tWorkflowBedingung.nOperator).
/// </summary>
public enum WorkflowBedingungOperator
{
    Gleich = 0,
    Ungleich = 1,
    GroesserAls = 2,
    GroesserGleich = 3,
    KleinerAls = 4,
    KleinerGleich = 5,
    Enthaelt = 6,
    EnthaeltNicht = 7,
    BeginntMit = 8,
    BeginntNichtMit = 9,
    EndetMit = 10,
    EndetNichtMit = 11,
    Entspricht = 12,
    IstLeer = 13,
    IstNichtLeer = 14
}
