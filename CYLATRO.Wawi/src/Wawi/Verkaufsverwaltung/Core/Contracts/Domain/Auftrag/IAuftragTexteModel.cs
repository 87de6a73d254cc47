namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// The texts of an order (<see cref="IAuftragModel.Texte"/>, Verkauf.tAuftragText; in no file, written from its callers).
    /// </summary>
    public interface IAuftragTexteModel
    {
        /// <summary>The note for the order's processing (cHinweis).</summary>
        string Hinweis { get; set; }

        /// <summary>The remark (cAnmerkung).</summary>
        string Anmerkung { get; set; }
    }
}
