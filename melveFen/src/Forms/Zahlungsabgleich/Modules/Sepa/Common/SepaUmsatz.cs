/*
 * Represents a SEPA umsatz bound to an account, carrying its booking fields, its reconciliation
 * time and a transaction id that is fixed when the object is built.
 */
#nullable disable
using System;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common
{
    [System.Diagnostics.DebuggerDisplay("SepaZahlungsabgleichUmsatz: {Name}, {Betrag}, {Waehrung}")]
    internal class SepaUmsatz : IZahlungsabgleichUmsatz
    {
        private readonly IZahlungsabgleichKonto _konto;

        public string InternerKommentar { get; set; } = string.Empty;

        /// <summary>
        /// The initializer runs at construction, so the value is the user who is logged in when the
        /// object is created.
        /// </summary>
        public int kBenutzer { get; set; } = BenutzerManager.Current.kAngemeldeterBenutzer;

        public SepaUmsatz(IZahlungsabgleichKonto konto,
            DateTime abgleichszeitpunkt,
            DateTime buchungsdatum,
            string name,
            string umsatzKonto,
            string kontozusatz,
            decimal betrag,
            string waehrungIso,
            string verwendungszweck,
            ZahlungsabgleichUmsatzBuchungstyp buchungstyp)
        {
            _konto = konto;

            Buchungsdatum = buchungsdatum;
            Name = name;
            Konto = umsatzKonto;
            Kontozusatz = kontozusatz;
            Betrag = betrag;
            Waehrung = waehrungIso;
            Verwendungszweck = verwendungszweck;
            Buchungstyp = buchungstyp;
            Abgleichszeitpunkt = abgleichszeitpunkt;
            // The id is computed once from the constructor's values with the legacy hash; setting
            // Konto, Name, Betrag or the other inputs later does not update it.
            TransaktionId = SepaTransactionIdService.GenerateLegacy(Konto,
                Kontozusatz,
                Name,
                Buchungsdatum,
                Betrag,
                Waehrung,
                Verwendungszweck);
            Sichtbar = true;
        }

        public DateTime Abgleichszeitpunkt { get; set; }
        public DateTime Buchungsdatum { get; set; }
        public string Name { get; set; }

        public string Konto { get; set; }
        public string Kontozusatz { get; set; }
        public decimal Betrag { get; set; }

        public string Waehrung { get; set; }
        public string TransaktionId { get; set; }
        public string Verwendungszweck { get; set; }

        /// <summary>
        /// The constructor does not set these, so Status, the references and the texts keep default
        /// values until assigned, and Id starts at 0.
        /// </summary>
        public ZahlungsabgleichUmsatzBuchungstyp Buchungstyp { get; set; }
        public string ReferenzTransaktionId { get; set; }
        public ZahlungsabgleichUmsatzstatus Status { get; set; }
        public string Zusatzinformationen { get; set; }
        public string Referenz { get; set; }
        public string StatusText { get; set; }
        public bool Sichtbar { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Read from the account on every access, so the account passed to the constructor must be
        /// non-null for this property to work.
        /// </summary>
        public int KontoId => _konto.Id;

        public override string ToString()
        {
            return $"SEPA-Umsatz {Name} {Betrag} {Waehrung}";
        }
    }
}
