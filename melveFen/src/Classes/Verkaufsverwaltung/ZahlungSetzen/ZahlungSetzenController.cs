using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using melveFen.WawiKern;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Zahlungsabgleich;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    /// <summary>
    /// Sets payments on orders (not in the first commit; written from its callers: the voucher payout
    /// <c>AuftragErstellenService</c>, the point of sale's <c>SyncOrderUpdateService</c> and the VAT invoice run
    /// <c>AmazonVCSService</c>) through the payments core <see cref="IZahlungenActionService"/>.
    /// </summary>
    public static class ZahlungSetzenController
    {
        /// <summary>
        /// Whether the payment confirmation mail is sent for the payments set
        /// (<see cref="IZahlungenActionService.CreateNewZahlungSynchronised"/>'s <c>bestaetigungsEmail</c>).
        /// </summary>
        public enum ZahlungsmailSendenModus
        {
            ZahlungsmailSenden,
            ZahlungsmailNichtSenden
        }

        /// <summary>
        /// Sets the payment on its order, as <see cref="ZahlungSetzen(IEnumerable{ZahlungModel}, ZahlungsmailSendenModus)"/> does.
        /// </summary>
        public static void ZahlungSetzen(ZahlungModel zahlung, ZahlungsmailSendenModus zahlungsmailSendenModus)
        {
            ZahlungSetzen(new List<ZahlungModel> { zahlung }, zahlungsmailSendenModus);
        }

        /// <summary>
        /// Saves each new payment on its order, with the voucher it redeems, and marks the order paid once nothing of it
        /// is open (its open item in the payment matching less the payment); a payment saved already is left as it is.
        /// A payment that cannot be saved throws, the ones before it staying saved.
        /// </summary>
        public static void ZahlungSetzen(IEnumerable<ZahlungModel> zahlungen, ZahlungsmailSendenModus zahlungsmailSendenModus)
        {
            foreach (var zahlung in zahlungen.Where(item => item.IsNew))
            {
                Speichern(zahlung, zahlungsmailSendenModus);
            }
        }

        /// <summary>
        /// Pays what is open of each order (its open item in the payment matching) with a payment dated now by the
        /// logged-in user, carrying <paramref name="transaktionsId"/>, without a payment mail; an order with nothing open
        /// gets none.
        /// </summary>
        public static void AufträgeKomplettBezahlen(List<cylatroBestellung> auftraege, string transaktionsId)
        {
            foreach (var auftrag in auftraege)
            {
                decimal offen = OffenerAuftragswert(auftrag.kBestellung) ?? 0m;
                if (offen <= 0m)
                {
                    continue;
                }

                Speichern(new ZahlungModel(new cylatroZahlung
                {
                    kBestellung = auftrag.kBestellung,
                    fBetrag = offen,
                    dDatum = DateTime.Now,
                    kBenutzer = DB.kAngemeldeterBenutzer,
                    cExternalTransactionId = transaktionsId
                }), ZahlungsmailSendenModus.ZahlungsmailNichtSenden);
            }
        }

        /// <summary>
        /// What is open of the order as the payment matching's open item (Zahlungsabgleich.vOffenerPostenAuftrag) counts
        /// it; null where the order has no open item there.
        /// </summary>
        private static decimal? OffenerAuftragswert(int kBestellung)
        {
            var posten = kBestellung > 0 ? cylatroVoffenerpostenauftragList.FindByBestellung(kBestellung).FirstOrDefault() : null;
            return posten == null ? (decimal?)null : (decimal)posten.fWertOffen;
        }

        /// <summary>
        /// Writes the redemption (where there is one) and the payment, with the order's open value before it (where the
        /// order has no open item, the payments core reads it); the payment's record gets its key.
        /// </summary>
        private static void Speichern(ZahlungModel zahlung, ZahlungsmailSendenModus zahlungsmailSendenModus)
        {
            decimal? offenerAuftragswert = OffenerAuftragswert(zahlung.kBestellung);
            var service = WawiCoreConnector.InstanceResolver.GetInstance<IZahlungenActionService>();
            var model = service.CreateZahlung(zahlung.Zahlung, zahlung.VoucherEinloesung);
            var auftragKey = zahlung.kBestellung > 0 ? new VerkaufAuftragKey(zahlung.kBestellung) : null;
            if (!service.CreateNewZahlungSynchronised(model, auftragKey, offenerAuftragswert,
                    zahlungsmailSendenModus == ZahlungsmailSendenModus.ZahlungsmailSenden).Success)
            {
                throw new InvalidOperationException($"Die Zahlung über {zahlung.Betrag:N2} auf den Auftrag {zahlung.kBestellung} konnte nicht gespeichert werden.");
            }

            zahlung.Zahlung.kZahlung = model.ZahlungKey.kZahlung;
        }
    }
}
