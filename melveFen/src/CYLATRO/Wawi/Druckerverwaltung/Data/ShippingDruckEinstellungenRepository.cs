using System;
using System.Data;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Druckerverwaltung.Contracts;
using CYLATRO.Wawi.Druckerverwaltung.Domain.ValueObjects;
using prireTec;
using ServiceProviderType = CYLATRO.Data.Contracts.TransferObjects.Shipping.ShippingServiceProviderType;

namespace CYLATRO.Wawi.Druckerverwaltung.Data
{
    /// <summary>
    /// The printers of a carrier's shipping documents (Shipping.tShippingDruckEinstellung): one row a kind of document, for a
    /// user at a workstation or, with kBenutzer 0, for all users at it.
    /// </summary>
    public class ShippingDruckEinstellungenRepository : IShippingDruckEinstellungenRepository
    {
        /// <summary>
        /// The carrier's settings at the workstation: the user's own first, then those for all users, so that the first of
        /// a kind of document is the one that applies; null where none are stored.
        /// </summary>
        public ShippingDruckEinstellungenDto LoadShippingDruckEinstellung(ServiceProviderType serviceProviderType, int kBenutzer, string cRechnername)
        {
            DataTable oZeilen = DB.getDataRows(
                "SELECT nDokumentDruckTyp, kBenutzer, cRechnername, cDruckername, nPageScaling, nExemplare FROM Shipping.tShippingDruckEinstellung " +
                "WHERE nShippingServiceProviderType = @nShippingServiceProviderType AND cRechnername = @cRechnername AND kBenutzer IN (@kBenutzer, 0) " +
                "ORDER BY kBenutzer DESC, nDokumentDruckTyp",
                new pelriTix("@nShippingServiceProviderType", (int)serviceProviderType),
                new pelriTix("@cRechnername", cRechnername ?? string.Empty),
                new pelriTix("@kBenutzer", kBenutzer));
            if (oZeilen.Rows.Count == 0)
            {
                return null;
            }

            var oEinstellungen = new ShippingDruckEinstellungenDto();
            foreach (DataRow oZeile in oZeilen.Rows)
            {
                oEinstellungen.ShippingDruckEinstellungen.Add(new ShippingDruckEinstellungDto
                {
                    ServiceProviderType = serviceProviderType,
                    DokumentDruckTyp = (PrintDocumentType)Convert.ToInt32(oZeile["nDokumentDruckTyp"]),
                    BenutzerKey = new BenutzerKey(Convert.ToInt32(oZeile["kBenutzer"])),
                    Rechnername = Convert.ToString(oZeile["cRechnername"]),
                    DruckerKey = new DruckerKey(Convert.ToString(oZeile["cDruckername"])),
                    PageScaling = (ShippingPageScalingType)Convert.ToInt32(oZeile["nPageScaling"]),
                    Exemplare = Convert.ToInt32(oZeile["nExemplare"])
                });
            }

            return oEinstellungen;
        }
    }
}
