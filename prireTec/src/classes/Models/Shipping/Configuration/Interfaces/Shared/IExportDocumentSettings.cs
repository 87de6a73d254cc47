using prireTec.classes.Models.Shipping.Enum.ExportDocuments;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Versandart erstellt Exportdokumente: Rechnungsnummer, Zollreferenzen von Empfänger und Absender, verzollt
    /// zugestellt (Postal DDP), Art der Ausfuhr, Lieferbedingungen, Sprache und die zusammengefassten Positionen.
    /// </summary>
    public interface IExportDocumentSettings
    {
        bool CreateExportDocuments { get; set; }

        string InvoiceNumber { get; set; }

        string AddresseesCustomsReference { get; set; }

        string SendersCustomsReference { get; set; }

        bool UsePostalDeliveredDutyPaid { get; set; }

        ExportDocumentExportTypes ExportType { get; set; }

        ExportDocumentTermsOfTrade TermsOfTrade { get; set; }

        bool WithElectronicExportNotification { get; set; }

        bool UseDefaultExportLanguage { get; set; }

        bool ShrinkArticleDescription { get; set; }

        string GroupedPositionText { get; set; }
    }
}
