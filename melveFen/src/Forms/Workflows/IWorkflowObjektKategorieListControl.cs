/*
 * Event contract that hands subscribers the chosen kategorie string.
 */
namespace melveFen.Forms.Workflows
{
    public delegate void WorkflowKategorieSelectedHandler(string kategorie);

    interface IWorkflowObjektKategorieListControl
    {
        event WorkflowKategorieSelectedHandler OnKategorieSelected;
    }
}
