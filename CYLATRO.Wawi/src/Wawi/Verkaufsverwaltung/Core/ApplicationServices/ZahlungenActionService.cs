using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Shared.TransferObject.Identity;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Zahlungen;
using log4net;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices
{
    /// <summary>
    /// Saves the payments of the sales documents as rows of tZahlung through the record layer's connection (the
    /// <see cref="IDatabaseConnection"/> that callers may hand in is not used for it); a payment that pays its order in
    /// full marks the order paid (tBestellung.dBezahlt).
    /// </summary>
    public class ZahlungenActionService : IZahlungenActionService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ZahlungenActionService));

        /// <summary>The invoice's gross total less its payments, and its first order.</summary>
        private const string OffenerRechnungswertQuery = @"SELECT ISNULL((SELECT tRechnungEckdaten.fVkBruttoGesamt FROM Rechnung.tRechnungEckdaten WHERE tRechnungEckdaten.kRechnung = @kRechnung), 0)
    - ISNULL((SELECT SUM(tZahlung.fBetrag) FROM dbo.tZahlung WHERE tZahlung.kRechnung = @kRechnung), 0) AS fOffen,
    (SELECT MIN(tAuftragRechnung.kAuftrag) FROM Verkauf.tAuftragRechnung WHERE tAuftragRechnung.kRechnung = @kRechnung) AS kAuftrag";

        /// <summary>The value of the order's positions less its payments, as the payment matching's open items count it.</summary>
        private const string OffenerAuftragswertQuery = @"SELECT ISNULL((SELECT SUM(tBestellpos.fAnzahl * tBestellpos.fVKPreis) FROM dbo.tbestellpos WHERE tBestellpos.tBestellung_kBestellung = @kBestellung), 0)
    - ISNULL((SELECT SUM(tZahlung.fBetrag) FROM dbo.tZahlung WHERE tZahlung.kBestellung = @kBestellung), 0)";

        /// <summary>
        /// Saves the payment on the order (<paramref name="auftragKey"/> where the payment names none) and marks the
        /// order paid once nothing of it is open: <paramref name="offenerAuftragswert"/> less the payment where the
        /// caller knows the open value, else the order's open value after the payment.
        /// Stand-in: no payment confirmation mail is sent (<paramref name="bestaetigungsEmail"/>), and the payment is
        /// not spread over other open documents (<paramref name="zahlungVerteilen"/>); the first commit holds neither.
        /// </summary>
        public ZahlungenActionResult CreateNewZahlungSynchronised(IVorgangsZahlungModel zahlung, VerkaufAuftragKey auftragKey = null, decimal? offenerAuftragswert = null,
            bool bestaetigungsEmail = false, bool zahlungVerteilen = true, IDatabaseConnection connection = null)
        {
            if (IdentityKey.IsNullOrNew(zahlung.AuftragKey) && !IdentityKey.IsNullOrNew(auftragKey))
            {
                zahlung.AuftragKey = auftragKey;
            }

            try
            {
                Speichern(zahlung);
                if (!IdentityKey.IsNullOrNew(zahlung.AuftragKey))
                {
                    int kBestellung = zahlung.AuftragKey.kAuftrag;
                    decimal offen = offenerAuftragswert.HasValue
                        ? offenerAuftragswert.Value - zahlung.Betrag
                        : Convert.ToDecimal(DB.getScalar(OffenerAuftragswertQuery, new pelriTix("@kBestellung", kBestellung)), System.Globalization.CultureInfo.CurrentCulture);
                    if (offen <= 0m)
                    {
                        DB.executeNonQuery("UPDATE dbo.tBestellung SET dBezahlt = @dBezahlt WHERE kBestellung = @kBestellung AND dBezahlt IS NULL",
                            new pelriTix("@dBezahlt", zahlung.Datum), new pelriTix("@kBestellung", kBestellung));
                    }
                }

                return new ZahlungenActionResult(true) { SavedZahlungen = new List<IVorgangsZahlungModel> { zahlung } };
            }
            catch (Exception exception)
            {
                Logger.Error("Die Zahlung konnte nicht gespeichert werden.", exception);
                return new ZahlungenActionResult(false);
            }
        }

        /// <summary>
        /// Saves each payment as it is; they come back with their keys.
        /// Stand-in: <paramref name="attachment"/> and <paramref name="synced"/> change nothing here (no file of the
        /// first commit tells what they do).
        /// </summary>
        public IList<IVorgangsZahlungModel> CreateNewZahlungUnsynchronised(IEnumerable<IVorgangsZahlungModel> zahlungen, bool attachment, bool synced, IDatabaseConnection databaseMaster = null)
        {
            var gespeichert = zahlungen.ToList();
            gespeichert.ForEach(Speichern);
            return gespeichert;
        }

        public decimal GetOffenenAuftragswert(VerkaufAuftragKey auftragKey)
        {
            return Convert.ToDecimal(DB.getScalar(OffenerAuftragswertQuery, new pelriTix("@kBestellung", auftragKey.kAuftrag)), System.Globalization.CultureInfo.CurrentCulture);
        }

        public IZahlungBuilder GetZahlungBuilder()
        {
            return new ZahlungBuilder();
        }

        public IVorgangsZahlungModel GetZahlung(ZahlungKey zahlungKey)
        {
            var oZahlung = new cylatroZahlung();
            if (IdentityKey.IsNullOrNew(zahlungKey) || !oZahlung.fillFromDB(zahlungKey.kZahlung))
            {
                return null;
            }

            return Model(oZahlung);
        }

        /// <summary>The order's payments (tZahlung.kBestellung), read by the record layer on its own connection.</summary>
        public IList<IVorgangsZahlungModel> GetZahlungen(VerkaufAuftragKey auftragKey, IDatabaseConnection connection = null)
        {
            return cylatroZahlungList.FindByAuftrag(auftragKey.kAuftrag).Select(Model).ToList();
        }

        /// <summary>
        /// The order (Verkauf.tAuftrag) as its one document, paid when nothing of it is open (Verkauf.tAuftragEckdaten), with
        /// its payments (tZahlung.kBestellung).
        /// </summary>
        public IVorgaengeZahlungModel GetVorgaengeZahlungModel(VerkaufAuftragKey auftragKey)
        {
            var oAuftrag = new prireTec.classes.solsaTec.Verkauf.cylatroAuftrag { kAuftrag = auftragKey.kAuftrag };
            var zahlungen = cylatroZahlungList.FindByAuftrag(auftragKey.kAuftrag).Select(Model);
            return new VorgaengeZahlungModel(new[] { new Zahlungsvorgang(Vorgangstyp.Auftrag, auftragKey, oAuftrag.OffenerBetrag <= 0m, zahlungen) });
        }

        public void SaveZahlungsModel(IEnumerable<IZahlungsvorgang> vorgaenge)
        {
            foreach (var vorgang in vorgaenge)
            {
                cylatroZahlungList.DeleteBy(vorgang.EntfernteZahlungen.Where(zahlung => !IdentityKey.IsNullOrNew(zahlung.ZahlungKey)).Select(zahlung => zahlung.ZahlungKey.kZahlung));
                foreach (var zahlung in vorgang.NeueZahlungen)
                {
                    if (IdentityKey.IsNullOrNew(zahlung.AuftragKey) && vorgang.Vorgangstyp == Vorgangstyp.Auftrag)
                    {
                        zahlung.AuftragKey = vorgang.AuftragKey;
                    }

                    Speichern(zahlung);
                }

                vorgang.NeueZahlungen.Clear();
                vorgang.EntfernteZahlungen.Clear();
            }
        }

        public void UpdateZahlungUnsynchronised(IVorgangsZahlungModel zahlung)
        {
            var oZahlung = cylatroZahlungBase.CreateForUpdate(zahlung.ZahlungKey.kZahlung);
            oZahlung.kZahlungsart = zahlung.ZahlungsartModel?.ZahlungsartKey?.kZahlungsart;
            oZahlung.cName = zahlung.ZahlungsartModel?.ZahlungsartName;
            oZahlung.cSKRManuell = zahlung.Skr;
            oZahlung.cExternalTransactionId = zahlung.TransaktionsId;
            oZahlung.updateInDB();
        }

        public void UpdateZahlungenUnsynchronised(IEnumerable<IVorgangsZahlungModel> zahlungen)
        {
            foreach (var zahlung in zahlungen)
            {
                UpdateZahlungUnsynchronised(zahlung);
            }
        }

        /// <summary>The payment record as a saved payment.</summary>
        private static IVorgangsZahlungModel Model(cylatroZahlung oZahlung)
        {
            return new VorgangsZahlungModel
            {
                ZahlungKey = new ZahlungKey(oZahlung.kZahlung),
                Zahlungstyp = (Zahlungstyp)oZahlung.nZahlungstyp,
                ZahlungsartModel = new ZahlungsartModel { ZahlungsartKey = Key(oZahlung.kZahlungsart, k => new ZahlungsartKey(k)), ZahlungsartName = oZahlung.cName },
                Datum = oZahlung.dDatum ?? DateTime.MinValue,
                Betrag = oZahlung.fBetrag,
                AuftragKey = Key(oZahlung.kBestellung, k => new VerkaufAuftragKey(k)),
                RechnungKey = Key(oZahlung.kRechnung, k => new RechnungKey(k)),
                GutschriftKey = Key(oZahlung.kGutschrift, k => new GutschriftKey(k)),
                EingangsrechnungKey = Key(oZahlung.kEingangsrechnung, k => new EingangsrechnungKey(k)),
                BenutzerKey = Key(oZahlung.kBenutzer, k => new BenutzerKey(k)),
                Anzahlung = oZahlung.IstAnzahlung,
                KeinExport = !oZahlung.IstExport,
                Hinweis = oZahlung.cHinweis,
                Skr = oZahlung.cSKRManuell,
                TransaktionsId = oZahlung.cExternalTransactionId,
                ZahlungsabgleichUmsatzKey = Key(oZahlung.kZahlungsabgleichUmsatz, k => new ZahlungsabgleichUmsatzKey(k)),
                Zuweisungstyp = (Zuweisungstyp)oZahlung.nZuweisungstyp,
                Zuweisungsinfo = oZahlung.cZuweisungsinfo,
                Zuweisungswertung = oZahlung.nZuweisungswertung
            };
        }

        /// <summary>
        /// The payment record as a payment to save: its method, date, amount, order, user, deposit flag, note and transaction id;
        /// a voucher redeemed is saved with its order and the payment's method where it names none.
        /// </summary>
        public IVorgangsZahlungModel CreateZahlung(cylatroZahlung zahlung, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesung)
        {
            if (voucherEinloesung != null)
            {
                voucherEinloesung.ZahlungsartKey = voucherEinloesung.ZahlungsartKey ?? Key(zahlung.kZahlungsart, k => new ZahlungsartKey(k));
                CreateVoucherEinloesungen(new[] { voucherEinloesung });
            }
            return new VorgangsZahlungModel(zahlung, voucherEinloesung);
        }

        /// <summary>Writes each redemption as a new row of its table.</summary>
        public void CreateVoucherEinloesungen(IEnumerable<CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity> voucherEinloesungen)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                connection.Create(voucherEinloesungen.ToList());
            }
        }

        /// <summary>
        /// Whether the order holds a payment (tZahlung.kBestellung) with the transaction id (tZahlung.cExternalTransactionId): the
        /// first such payment's key, and the order's open value (<see cref="GetOffenenAuftragswert" />) either way.
        /// </summary>
        public bool CheckZahlungExists(string transaktionsId, VerkaufAuftragKey auftragKey, out decimal offenerAuftragswert, out ZahlungKey zahlungKey)
        {
            offenerAuftragswert = GetOffenenAuftragswert(auftragKey);
            int kZahlung = DB.getScalar<int>("SELECT TOP 1 kZahlung FROM dbo.tZahlung WHERE kBestellung = @kBestellung AND cExternalTransactionId = @cExternalTransactionId ORDER BY kZahlung",
                new pelriTix("@kBestellung", auftragKey.kAuftrag), new pelriTix("@cExternalTransactionId", transaktionsId));
            zahlungKey = kZahlung > 0 ? new ZahlungKey(kZahlung) : null;
            return zahlungKey != null;
        }

        /// <summary>The payment method of tZahlungsart with its name (cName); null when there is none with the key.</summary>
        public IZahlungsartModel GetZahlungsartModel(ZahlungsartKey zahlungsartKey)
        {
            var zahlungsart = new ixdaZa();
            if (IdentityKey.IsNullOrNew(zahlungsartKey) || !zahlungsart.fillFromDB(zahlungsartKey.kZahlungsart))
            {
                return null;
            }

            return new ZahlungsartModel { ZahlungsartKey = zahlungsartKey, ZahlungsartName = zahlungsart.cName };
        }

        /// <summary>
        /// Pays each invoice's open value (its gross total less its payments) with a payment dated now by the logged-in user,
        /// on the invoice and its first order, carrying the setting's transaction id; an invoice with nothing open gets none.
        /// </summary>
        public void KomplettBezahlen(IEnumerable<IKomplettBezahlenSetting> settings)
        {
            foreach (var setting in settings)
            {
                DataTable tabelle = DB.getDataRows(OffenerRechnungswertQuery, new pelriTix("@kRechnung", setting.RechnungKey.kRechnung));
                DataRow rechnung = tabelle.Rows.Count > 0 ? tabelle.Rows[0] : null;
                decimal offen = rechnung == null || rechnung.IsNull("fOffen") ? 0m : Convert.ToDecimal(rechnung["fOffen"]);
                if (offen <= 0m)
                {
                    continue;
                }

                Speichern(new VorgangsZahlungModel
                {
                    RechnungKey = setting.RechnungKey,
                    AuftragKey = rechnung.IsNull("kAuftrag") ? null : new VerkaufAuftragKey(Convert.ToInt32(rechnung["kAuftrag"])),
                    Betrag = offen,
                    Datum = DateTime.Now,
                    BenutzerKey = new BenutzerKey(BenutzerManager.Current.kAngemeldeterBenutzer),
                    TransaktionsId = setting.TransaktionsId,
                    ZahlungsartModel = new ZahlungsartModel()
                });
            }
        }

        /// <summary>Writes the payment as a new row of tZahlung (amount rounded to cents) and sets its key.</summary>
        private static void Speichern(IVorgangsZahlungModel zahlung)
        {
            var oZahlung = new cylatroZahlung
            {
                cName = zahlung.ZahlungsartModel?.ZahlungsartName,
                dDatum = zahlung.Datum,
                fBetrag = Math.Round(zahlung.Betrag, 2, MidpointRounding.AwayFromZero),
                kBestellung = zahlung.AuftragKey?.kAuftrag,
                kRechnung = zahlung.RechnungKey?.kRechnung,
                kGutschrift = zahlung.GutschriftKey?.kGutschrift,
                kEingangsrechnung = zahlung.EingangsrechnungKey?.kEingangsrechnung,
                kBenutzer = zahlung.BenutzerKey?.kBenutzer,
                kZahlungsart = zahlung.ZahlungsartModel?.ZahlungsartKey?.kZahlungsart,
                IstAnzahlung = zahlung.Anzahlung,
                IstExport = !zahlung.KeinExport,
                cHinweis = zahlung.Hinweis,
                cSKRManuell = zahlung.Skr,
                cExternalTransactionId = zahlung.TransaktionsId,
                kZahlungsabgleichUmsatz = zahlung.ZahlungsabgleichUmsatzKey?.kZahlungsabgleichUmsatz,
                nZahlungstyp = (cylatroZahlung.Zahlungstyp)zahlung.Zahlungstyp,
                nZuweisungstyp = (cylatroZahlung.Zuweisungstyp)zahlung.Zuweisungstyp,
                cZuweisungsinfo = zahlung.Zuweisungsinfo,
                nZuweisungswertung = zahlung.Zuweisungswertung
            };
            zahlung.ZahlungKey = new ZahlungKey(oZahlung.insertInDB());
        }

        private static TKey Key<TKey>(int? schluessel, Func<int, TKey> erzeugen)
            where TKey : class
        {
            return schluessel.HasValue ? erzeugen(schluessel.Value) : null;
        }
    }
}
