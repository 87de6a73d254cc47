using prireTec.classes.Models.Shipping.Enum.DHLShared;
using prireTec.classes.Models.Shipping.Enum.ExportDocuments;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Einstellungen der Exportdokumente einer Versandart mit DHL (Intraship): Art der Ausfuhr, Lieferbedingungen,
    /// Rechnung, Sprache und die zusammengefassten Positionen.
    /// </summary>
    public interface IIntrashipExportDocumentSettings : IShrinkTaricCode
    {
        ExportDocumentExportTypes ExportType { get; set; }

        string ExportTypeDescription { get; set; }

        ExportDocumentTermsOfTrade TermsOfTrade { get; set; }

        bool WithElectronicExportNotification { get; set; }

        bool UseDefaultExportLanguage { get; set; }

        bool ShrinkArticleDescription { get; set; }

        string GroupedPositionText { get; set; }

        ExportDocumentInvoiceTypes InvoiceType { get; set; }
    }
}
