/*
 * Maps one dbo.tZahlungsabgleichAusgang row, which ties a payout to its tZahlung row and to the
 * account turnover that shows it. Beside these two links it holds the account, module and account
 * identification, the receiver side (incoming invoice, supplier, customer, credit note) and an
 * incoming payment with its turnover. Every property reads and writes its own column; text, amount
 * and date go through the base's OrDefault accessors, while keys and the flag use getInt. Nothing
 * is loaded or cached here; lookups and deletion live in the list class.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tZahlungsabgleichAusgang: eine Auszahlung über ein Zahlungsabgleich-Konto, mit der Zahlung
    /// (tZahlung) und dem Umsatz, der sie auf dem Konto zeigt.
    /// </summary>
    public class cylatroZahlungsabgleichausgang : cylatroObject
    {
        /// <summary>
        /// The table name carries the dbo schema, and kZahlungsabgleichAusgang is its single key
        /// column.
        /// </summary>
        public cylatroZahlungsabgleichausgang()
            : base("dbo.tZahlungsabgleichAusgang", "kZahlungsabgleichAusgang")
        {
        }

        public int kZahlungsabgleichAusgang
        {
            get { return getInt("kZahlungsabgleichAusgang"); }
            set { set("kZahlungsabgleichAusgang", value); }
        }

        /// <summary>
        /// The tZahlung row of this payout; FindByZahlungAusgang in the list class selects by this
        /// column.
        /// </summary>
        public int kZahlungAusgang
        {
            get { return getInt("kZahlungAusgang"); }
            set { set("kZahlungAusgang", value); }
        }

        /// <summary>
        /// The turnover on the account that shows this payout, as opposed to
        /// kZahlungsabgleichUmsatzEingang below.
        /// </summary>
        public int kZahlungsabgleichUmsatzAusgang
        {
            get { return getInt("kZahlungsabgleichUmsatzAusgang"); }
            set { set("kZahlungsabgleichUmsatzAusgang", value); }
        }

        public int kZahlungsabgleichKonto
        {
            get { return getInt("kZahlungsabgleichKonto"); }
            set { set("kZahlungsabgleichKonto", value); }
        }

        public int kZahlungsabgleichModul
        {
            get { return getInt("kZahlungsabgleichModul"); }
            set { set("kZahlungsabgleichModul", value); }
        }

        public string cKontoIdentifikation
        {
            get { return GetStringOrDefault("cKontoIdentifikation"); }
            set { set("cKontoIdentifikation", value); }
        }

        public int kEingangsrechnung
        {
            get { return getInt("kEingangsrechnung"); }
            set { set("kEingangsrechnung", value); }
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public int kGutschrift
        {
            get { return getInt("kGutschrift"); }
            set { set("kGutschrift", value); }
        }

        /// <summary>Der Betrag der Auszahlung, positiv (die Zahlung in tZahlung steht negativ).</summary>
        public double fBetrag
        {
            // Held as double here while cylatroZahlung.fBetrag is decimal, so moving an amount
            // between the two takes an explicit conversion in either direction.
            get { return GetDoubleOrDefault("fBetrag"); }
            set { set("fBetrag", value); }
        }

        public string cWaehrungISO
        {
            get { return GetStringOrDefault("cWaehrungISO"); }
            set { set("cWaehrungISO", value); }
        }

        public string cVerwendungszweck
        {
            get { return GetStringOrDefault("cVerwendungszweck"); }
            set { set("cVerwendungszweck", value); }
        }

        public string cInternerKommentar
        {
            get { return GetStringOrDefault("cInternerKommentar"); }
            set { set("cInternerKommentar", value); }
        }

        public byte nVollstaendigerReferenzbetrag
        {
            // The int from getInt is narrowed to byte by the cast.
            get { return (byte)getInt("nVollstaendigerReferenzbetrag"); }
            set { set("nVollstaendigerReferenzbetrag", value); }
        }

        public DateTime dAnlagedatum
        {
            get { return GetDateTimeOrDefault("dAnlagedatum"); }
            set { set("dAnlagedatum", value); }
        }

        public int kAnlagebenutzer
        {
            get { return getInt("kAnlagebenutzer"); }
            set { set("kAnlagebenutzer", value); }
        }

        /// <summary>
        /// Paired with kZahlungsabgleichUmsatzEingang: an incoming payment and its turnover,
        /// mirroring the outgoing pair above.
        /// </summary>
        public int kZahlungEingang
        {
            get { return getInt("kZahlungEingang"); }
            set { set("kZahlungEingang", value); }
        }

        public string cName
        {
            get { return GetStringOrDefault("cName"); }
            set { set("cName", value); }
        }

        public string cKonto
        {
            get { return GetStringOrDefault("cKonto"); }
            set { set("cKonto", value); }
        }

        public string cKontozusatz
        {
            get { return GetStringOrDefault("cKontozusatz"); }
            set { set("cKontozusatz", value); }
        }

        public int kZahlungsabgleichUmsatzEingang
        {
            get { return getInt("kZahlungsabgleichUmsatzEingang"); }
            set { set("kZahlungsabgleichUmsatzEingang", value); }
        }
    }
}
