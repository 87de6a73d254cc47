namespace CYLATRO.Data.Contracts.TransferObjects.Workflow
{
    /// <summary>
    /// The kinds of objects that workflows run on (tWorkflow.nObjekt), numbered as 026's WorkflowTrigger numbers them.
    /// </summary>
    public enum WorkflowObjectId
    {
        Artikel = 1,
        Lieferantenbestellung = 3,
        Kunde = 5,
        Auftrag = 6,
        Lieferschein = 7,
        Rechnung = 8,
        Gutschrift = 9,
        Angebot = 12,

        /// <summary>The customer as the contact management names it (kKunde): the same objects as <see cref="Kunde"/>.</summary>
        ContactManagement_Contact = Kunde,
    }
}
