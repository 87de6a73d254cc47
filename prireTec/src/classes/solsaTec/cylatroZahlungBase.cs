namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was zu jeder Zahlung (tZahlung) gehört: die Arten der Zahlung.
    /// </summary>
    public class cylatroZahlungBase : cylatroObject
    {
        /// <summary>
        /// Die Art der Zahlung (nZahlungstyp). Aktiv nennt der Auftragsimport für eine Zahlung, die der Kunde geleistet hat;
        /// seine Nummer nennt keine Datei.
        /// </summary>
        public enum Zahlungstyp
        {
            Regulaer = 0,
            Aktiv = 1,

            /// <summary>Eine Zahlung, deren Art der Kanal nicht nennt (die SCX-Auftragsanlage; die Zahl ist gewählt).</summary>
            Unknown = 2,

            /// <summary>Die Einlösung eines Gutscheins (die POS-Auftragsanlage; die Zahl ist die von VoucherEinloesung der Zahlungen der Verkaufsverwaltung).</summary>
            Voucher = 6
        }

        public cylatroZahlungBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>
        /// Eine Zahlung, die nur ihren Schlüssel hält: <see cref="cylatroObject.updateInDB"/> schreibt danach nur die Werte,
        /// die gesetzt werden.
        /// </summary>
        public static cylatroZahlung CreateForUpdate(int kZahlung)
        {
            var oZahlung = new cylatroZahlung();
            oZahlung.kZahlung = kZahlung;
            oZahlung.FilledFromDB = true;
            return oZahlung;
        }
    }
}
