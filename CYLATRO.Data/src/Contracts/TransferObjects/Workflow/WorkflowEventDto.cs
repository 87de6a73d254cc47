namespace CYLATRO.Data.Contracts.TransferObjects.Workflow
{
    public class WorkflowEventDto
    {
    }
}
