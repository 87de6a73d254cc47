namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Versandart erstellt Exportdokumente: Rechnungsnummer, Zollreferenzen von Empfänger und Absender, verzollt
    /// zugestellt (Postal DDP).
    /// </summary>
    public interface IExportDocumentSettings
    {
        bool CreateExportDocuments { get; set; }

        string InvoiceNumber { get; set; }

        string AddresseesCustomsReference { get; set; }

        string SendersCustomsReference { get; set; }

        bool UsePostalDeliveredDutyPaid { get; set; }
    }
}
