using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten und Nachschlagen der Lieferantenbestellung, die die Listen der Einkaufsverwaltung lesen und setzen
    /// (Bestellungen, Preisanfragen, Lieferanten).
    /// </summary>
    public partial class cylatroLieferantenbestellung
    {
        /// <summary>Wann zuletzt an die Lieferung erinnert wurde (<see cref="DateTime.MinValue"/>: nie; so gesetzt, wird die Spalte NULL).</summary>
        public DateTime dAngemahnt
        {
            get { return getDate("dAngemahnt"); }
            set { set("dAngemahnt", AlsSpaltenDatum(value)); }
        }

        /// <summary>Wann die Bestellung gedruckt wurde (<see cref="DateTime.MinValue"/>: nie).</summary>
        public DateTime dGedruckt
        {
            get { return getDate("dGedruckt"); }
            set { set("dGedruckt", AlsSpaltenDatum(value)); }
        }

        /// <summary>Wann die Bestellung gefaxt wurde (<see cref="DateTime.MinValue"/>: nie).</summary>
        public DateTime dGefaxt
        {
            get { return getDate("dGefaxt"); }
            set { set("dGefaxt", AlsSpaltenDatum(value)); }
        }

        /// <summary>Wann die Bestellung gemailt wurde (<see cref="DateTime.MinValue"/>: nie).</summary>
        public DateTime dGemailt
        {
            get { return getDate("dGemailt"); }
            set { set("dGemailt", AlsSpaltenDatum(value)); }
        }

        /// <summary>1, wenn der Lieferant die Bestellung bestätigt hat.</summary>
        public int nBestaetigt
        {
            get { return getInt("nBestaetigt"); }
            set { set("nBestaetigt", value); }
        }

        /// <summary>Ob der Lieferant die Bestellung bestätigt hat (<see cref="nBestaetigt"/> = 1).</summary>
        public bool Bestaetigt
        {
            get { return nBestaetigt == 1; }
            set { nBestaetigt = value ? 1 : 0; }
        }

        /// <summary>1, wenn die Bestellung von Hand abgeschlossen wurde und nicht durch ihre Lieferungen.</summary>
        public int nManuellAbgeschlossen
        {
            get { return getInt("nManuellAbgeschlossen"); }
            set { set("nManuellAbgeschlossen", value); }
        }

        /// <summary>
        /// Ob die Bestellung gelöscht werden darf: ohne Wareneingang immer, mit einem (eine Position hat schon Geliefertes) nur mit
        /// <paramref name="bMitEingangErlaubt"/> (dem Recht des Benutzers dazu).
        /// </summary>
        public bool kannGeloeschtWerden(bool bMitEingangErlaubt)
        {
            return bMitEingangErlaubt || DB.getScalar("SELECT TOP 1 1 FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = @kLieferantenBestellung " +
                "AND ISNULL(fMengeGeliefert, 0) > 0", new pelriTix("@kLieferantenBestellung", kLieferantenBestellung)) != "1";
        }

        private static object AlsSpaltenDatum(DateTime dDatum)
        {
            return dDatum == DateTime.MinValue ? (object)null : dDatum;
        }
    }
}
