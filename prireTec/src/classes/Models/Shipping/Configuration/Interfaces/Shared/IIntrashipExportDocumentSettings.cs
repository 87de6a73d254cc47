using prireTec.classes.Models.Shipping.Enum.DHLShared;
using prireTec.classes.Models.Shipping.Enum.ExportDocuments;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces.Shared
{
    /// <summary>
    /// Die Einstellungen der Exportdokumente einer Versandart mit DHL (Intraship): die Beschreibung der Art der Ausfuhr und
    /// die Art der Rechnung.
    /// </summary>
    public interface IIntrashipExportDocumentSettings : IShrinkTaricCode, IExportDocumentSettings
    {
        string ExportTypeDescription { get; set; }

        ExportDocumentInvoiceTypes InvoiceType { get; set; }
    }
}
