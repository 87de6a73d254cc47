using CYLATRO.Data.Contracts.Keys;
using ServiceProviderType = CYLATRO.Data.Contracts.TransferObjects.Shipping.ShippingServiceProviderType;

namespace CYLATRO.Wawi.Druckerverwaltung.Domain.ValueObjects
{
    /// <summary>
    /// The stored printer setting of one kind of shipping document of a carrier, for a user at a workstation.
    /// </summary>
    public class ShippingDruckEinstellungDto
    {
        public ServiceProviderType ServiceProviderType { get; set; }

        public PrintDocumentType DokumentDruckTyp { get; set; }

        public BenutzerKey BenutzerKey { get; set; }

        public string Rechnername { get; set; }

        public DruckerKey DruckerKey { get; set; }

        public ShippingPageScalingType PageScaling { get; set; }

        /// <summary>How many copies are printed.</summary>
        public int Exemplare { get; set; }
    }
}
