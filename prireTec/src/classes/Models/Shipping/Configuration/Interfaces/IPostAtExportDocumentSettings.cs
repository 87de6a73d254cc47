using prireTec.classes.Models.Shipping.Enum.ExportDocuments.PostAt;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Exportdokumente einer Versandart mit der Post AT: Art der Sendung, beigelegte Dokumente und Zustellhinweise.
    /// </summary>
    public interface IPostAtExportDocumentSettings
    {
        PostAtCustomsOptions CustomsOptions { get; set; }

        int AmountOfInvoices { get; set; }

        int AmountOfCertificatesOfOrigin { get; set; }

        int AmountOfExportLicenses { get; set; }

        int AmountOfWaybills { get; set; }

        string DeliveryInstructions { get; set; }
    }
}
