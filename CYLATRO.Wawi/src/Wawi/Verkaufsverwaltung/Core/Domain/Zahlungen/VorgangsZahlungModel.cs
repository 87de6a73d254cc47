/*
 * Holds one payment of a sales process as an editable model, either empty or filled from a stored
 * payment record. The mapping turns nullable record keys into null key objects, inverts the export
 * flag and casts the stored type numbers to enums. SetZahlungsart changes the method and the
 * booking account together.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Zahlungen
{
    /// <inheritdoc cref="IVorgangsZahlungModel"/>
    public class VorgangsZahlungModel : IVorgangsZahlungModel
    {
        public VorgangsZahlungModel()
        {
        }

        /// <summary>
        /// The payment record as a payment to save: its method, date, amount, order, invoice, credit note, user, bank
        /// transaction, deposit and export flags, account, note and transaction id. The voucher redeemed with it (<paramref name="voucherEinloesung"/>) is saved by
        /// <c>IZahlungenActionService.CreateZahlung</c>, not here.
        /// </summary>
        public VorgangsZahlungModel(prireTec.classes.solsaTec.cylatroZahlung zahlung, CYLATRO.Database.Entities.Dbo.VoucherEinloesungenEntity voucherEinloesung)
        {
            // The stored number is cast without a check that it is a defined Zahlungstyp, and
            // Zuweisungstyp below is cast the same way.
            Zahlungstyp = (Zahlungstyp)zahlung.nZahlungstyp;
            // The method's name is taken even when the record has no method key, which gives a
            // model with a name and a null key.
            ZahlungsartModel = new ZahlungsartModel { ZahlungsartKey = zahlung.kZahlungsart.HasValue ? new ZahlungsartKey(zahlung.kZahlungsart.Value) : null, ZahlungsartName = zahlung.cName };
            // A record without a date gets DateTime.MinValue rather than null, so
            // DateTime.MinValue here stands for no date.
            Datum = zahlung.dDatum ?? DateTime.MinValue;
            Betrag = zahlung.fBetrag;
            AuftragKey = zahlung.kBestellung.HasValue ? new VerkaufAuftragKey(zahlung.kBestellung.Value) : null;
            RechnungKey = zahlung.kRechnung.HasValue ? new RechnungKey(zahlung.kRechnung.Value) : null;
            GutschriftKey = zahlung.kGutschrift.HasValue ? new GutschriftKey(zahlung.kGutschrift.Value) : null;
            BenutzerKey = zahlung.kBenutzer.HasValue ? new BenutzerKey(zahlung.kBenutzer.Value) : null;
            ZahlungsabgleichUmsatzKey = zahlung.kZahlungsabgleichUmsatz.HasValue ? new ZahlungsabgleichUmsatzKey(zahlung.kZahlungsabgleichUmsatz.Value) : null;
            Anzahlung = zahlung.IstAnzahlung;
            // The record stores whether the payment is exported, and the model stores the
            // opposite: IstExport true gives KeinExport false.
            KeinExport = !zahlung.IstExport;
            Skr = zahlung.cSKRManuell;
            Hinweis = zahlung.cHinweis;
            TransaktionsId = zahlung.cExternalTransactionId;
            Zuweisungstyp = (Zuweisungstyp)zahlung.nZuweisungstyp;
            Zuweisungsinfo = zahlung.cZuweisungsinfo;
        }

        public string Zuweisungsinfo { get; set; }

        public int Zuweisungswertung { get; set; }

        public string Hinweis { get; set; }

        public Zuweisungstyp Zuweisungstyp { get; set; }

        /// <summary>
        /// The record constructor does not set this key, EingangsrechnungKey or Zuweisungswertung,
        /// so a model built from a record keeps their defaults until they are assigned.
        /// </summary>
        public ZahlungKey ZahlungKey { get; set; }

        public Zahlungstyp Zahlungstyp { get; set; }

        public IZahlungsartModel ZahlungsartModel { get; set; }

        public DateTime Datum { get; set; }

        public decimal Betrag { get; set; }

        public VerkaufAuftragKey AuftragKey { get; set; }

        public RechnungKey RechnungKey { get; set; }

        public GutschriftKey GutschriftKey { get; set; }

        public EingangsrechnungKey EingangsrechnungKey { get; set; }

        public BenutzerKey BenutzerKey { get; set; }

        public bool Anzahlung { get; set; }

        public bool KeinExport { get; set; }

        public string Skr { get; set; }

        public string TransaktionsId { get; set; }

        public ZahlungsabgleichUmsatzKey ZahlungsabgleichUmsatzKey { get; set; }

        public void SetZahlungsart(ZahlungsartKey zahlungsartKey, string zahlungsartName, string buchungskonto)
        {
            // A new method model replaces the old one instead of being edited in place, and the
            // booking account goes to Skr, the same field that holds the record's manual account.
            ZahlungsartModel = new ZahlungsartModel { ZahlungsartKey = zahlungsartKey, ZahlungsartName = zahlungsartName };
            Skr = buchungskonto;
        }
    }
}
