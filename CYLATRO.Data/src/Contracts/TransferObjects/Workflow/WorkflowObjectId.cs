namespace CYLATRO.Data.Contracts.TransferObjects.Workflow
{
    /// <summary>
    /// The kinds of objects that workflows run on (tWorkflow.nObjekt).
    /// </summary>
    public enum WorkflowObjectId
    {
        Kunde = 5,
        Auftrag = 6,

        /// <summary>The customer as the contact management names it (kKunde): the same objects as <see cref="Kunde"/>.</summary>
        ContactManagement_Contact = Kunde,
    }
}
