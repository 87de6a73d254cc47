using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using CYLATRO.Wawi.Sales.Types.Shared;
using prireTec;
using prireTec.classes.solsaTec.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// What the taxes of a saved order depend on, as the order holds it.
    /// </summary>
    public static class AuftragSteuerermittlungExtensions
    {
        /// <summary>
        /// The order's company, departure country, its delivery address (which decides) and billing address
        /// (Verkauf.tAuftragAdresse) with the VAT id of the billing address, else the customer's (tKunde.cUSTID), and
        /// special treatment; an address the order does not have gives nothing.
        /// </summary>
        public static SteuerermittlungParameter GetSteuerermittlungParameter(this cylatroAuftrag auftrag)
        {
            cylatroAuftragadresse oLieferadresse = auftrag.Lieferadresse;
            var oRechnungsadresse = new cylatroAuftragadresse();
            oRechnungsadresse.fillFromDB(auftrag.kAuftrag, (int)AdressTyp.Rechnungsadresse);
            string cUstId = !string.IsNullOrWhiteSpace(oRechnungsadresse.getSafe("cUstId")) ? oRechnungsadresse.getSafe("cUstId")
                : DB.getScalar("SELECT cUSTID FROM tKunde WHERE kKunde = @kKunde", new pelriTix("@kKunde", auftrag.kKunde ?? 0));
            return new SteuerermittlungParameter
            {
                FirmaKey = new FirmaKey(auftrag.kFirma),
                VersandlandIso = auftrag.cVersandlandISO,
                RechnungsadresseUstId = cUstId,
                RechnungsadresseLandIso = oRechnungsadresse.getSafe("cISO"),
                RechnungsadresseBundeslandKuerzel = oRechnungsadresse.getSafe("cBundesland"),
                LieferadresseUstId = cUstId,
                LieferadresseLandIso = oLieferadresse.getSafe("cISO"),
                LieferadresseBundeslandKuerzel = oLieferadresse.getSafe("cBundesland"),
                Steuerbezug = TaxReference.Shipping,
                Steuersonderbehandlung = auftrag.Steuersonderbehandlung
            };
        }

        /// <summary>
        /// The same of an order being edited (<see cref="Auftrag.IAuftragModel"/>): its company, the country shipped to,
        /// its billing and delivery address with the billing address's VAT id, the address that decides and the special treatment.
        /// </summary>
        public static SteuerermittlungParameter GetSteuerermittlungParameter(this Auftrag.IAuftragModel auftrag)
        {
            var model = (Verkaufsverwaltung.Core.Domain.Auftrag.AuftragModel)auftrag;
            return new SteuerermittlungParameter
            {
                FirmaKey = model.FirmaKey,
                VersandlandIso = model.VersandlandIso,
                RechnungsadresseUstId = model.Rechnungsadresse.UstId,
                RechnungsadresseLandIso = model.Rechnungsadresse.LandIso,
                RechnungsadresseBundeslandKuerzel = model.Rechnungsadresse.Bundesland,
                LieferadresseUstId = model.Rechnungsadresse.UstId,
                LieferadresseLandIso = model.Lieferadresse.LandIso,
                LieferadresseBundeslandKuerzel = model.Lieferadresse.Bundesland,
                Steuerbezug = model.Steuerbezug,
                Steuersonderbehandlung = model.Steuersonderbehandlung
            };
        }
    }
}
