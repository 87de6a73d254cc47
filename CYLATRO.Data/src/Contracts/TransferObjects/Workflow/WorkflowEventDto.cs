namespace CYLATRO.Data.Contracts.TransferObjects.Workflow
{
    /// <summary>
    /// An event of an object kind that a user starts by hand (a manual workflow): its number, which the workflows
    /// started by it carry (tWorkflow.nEvent), and its name.
    /// </summary>
    public class WorkflowEventDto
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
