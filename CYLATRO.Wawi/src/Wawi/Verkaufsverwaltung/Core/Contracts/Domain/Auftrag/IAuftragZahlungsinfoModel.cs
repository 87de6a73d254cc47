namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag
{
    /// <summary>
    /// What the payment of an order carries (<see cref="IAuftragModel.Zahlungsinfo"/>; in no file, written from its callers).
    /// </summary>
    public interface IAuftragZahlungsinfoModel
    {
        /// <summary>The reference the buyer pays under.</summary>
        string Verwendungszweck { get; set; }

        /// <summary>The payment data of a purchase on account that the marketplace hands on.</summary>
        string Rechnungskauftext { get; set; }
    }
}
