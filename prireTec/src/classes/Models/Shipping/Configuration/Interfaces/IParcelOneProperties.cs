using prireTec.classes.Models.Shipping.Enum.ParcelOne;

namespace prireTec.classes.Models.Shipping.Configuration.Interfaces
{
    /// <summary>
    /// Die Einstellungen einer Versandart mit ParcelOne: Produkt, Zusatzleistungen der Pakete und Briefe, Express,
    /// beigelegte Retoure und die Angaben der Exportdokumente (Zollreferenz, Bemerkung, Lizenz und Zertifikat).
    /// </summary>
    public interface IParcelOneProperties
    {
        ParcelOneProductTypes ParcelOneProductType { get; set; }

        ParcelOneLetterInsuranceTypes ParcelOneLetterInsuranceType { get; set; }

        bool HubConfirmation { get; set; }

        bool Certified { get; set; }

        bool CountryConfirmation { get; set; }

        bool BestChoice { get; set; }

        bool PackageElimination { get; set; }

        bool Grossbrief { get; set; }

        bool Warensendung { get; set; }

        bool TransportInsurance { get; set; }

        bool BulkyGoods { get; set; }

        bool SelectedBulkRecipients { get; set; }

        bool SmallAndLight { get; set; }

        bool ParcelOneEnclosedReturn { get; set; }

        bool ParcelOneExpress { get; set; }

        string CustomReference { get; set; }

        string Comments { get; set; }

        string CertificateNumber { get; set; }

        string LicenceNumber { get; set; }
    }
}
