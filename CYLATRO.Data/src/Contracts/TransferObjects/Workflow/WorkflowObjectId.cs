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

        /// <summary>The positions of the returns (dbo.tRMRetourePos, kRMRetourePos).</summary>
        RetourePosition = 14,

        /// <summary>The returns (dbo.tRMRetoure, kRMRetoure).</summary>
        Retoure = 15,

        /// <summary>Stock transfers between warehouses (kUmlagerung): chosen, the number after 026's WorkflowTrigger's highest (Retoure = 15), as no file numbers them.</summary>
        Umlagerung = 16,

        /// <summary>The packages of the delivery notes (dbo.tVersand, kVersand): chosen, the number after <see cref="Umlagerung"/>, as no file numbers them.</summary>
        Versand = 17,

        /// <summary>The transactions the payment fetch gets (dbo.tZahlungsabgleichUmsatz, kZahlungsabgleichUmsatz): chosen, the number after <see cref="Versand"/>, as no file numbers them.</summary>
        Zahlungseingang = 18,

        /// <summary>The tickets of the ticket system (Ticketsystem.tTicket, kTicket): chosen, the number after <see cref="Zahlungseingang"/>, as no file numbers them.</summary>
        Ticket = 19,

        /// <summary>The customer as the contact management names it (kKunde): the same objects as <see cref="Kunde"/>.</summary>
        ContactManagement_Contact = Kunde,

        /// <summary>Every kind: the fulfilment billing's itemised entries filter on it (001 AbrechnungEinzelnachweisController); no object has it (0).</summary>
        All = 0,
    }
}
