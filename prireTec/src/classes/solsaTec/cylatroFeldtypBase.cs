namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was zu jedem Feldtyp (tFeldTyp) gehört: die Datentypen seiner Werte.
    /// </summary>
    public class cylatroFeldtypBase : cylatroObject
    {
        /// <summary>
        /// In welcher Spalte ein eigenes Feld seinen Wert hält (tFeldTyp.nDatenTyp): Int in nWertInt, Decimal in fWertDecimal,
        /// Datum in dWertDateTime, jeder andere in cWertVarchar. Die Nummern nennt keine Datei; sie folgen der Reihe der Spalten.
        /// </summary>
        public enum FeldDatenTyp
        {
            Text = 0,
            Int = 1,
            Decimal = 2,
            Datum = 3
        }

        public cylatroFeldtypBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }
    }
}
