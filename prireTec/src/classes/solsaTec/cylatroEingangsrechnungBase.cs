namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was zu jeder Eingangsrechnung (tEingangsrechnung) gehört.
    /// </summary>
    public class cylatroEingangsrechnungBase : cylatroObject
    {
        public cylatroEingangsrechnungBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>
        /// Eine Eingangsrechnung, die nur ihren Schlüssel hält: <see cref="cylatroObject.updateInDB"/> schreibt danach nur die
        /// Werte, die gesetzt werden (so löscht die Eingangsrechnungsliste Rechnungen).
        /// </summary>
        public static cylatroEingangsrechnung CreateForUpdate(int kEingangsrechnung)
        {
            var oEingangsrechnung = new cylatroEingangsrechnung();
            oEingangsrechnung.kEingangsrechnung = kEingangsrechnung;
            oEingangsrechnung.FilledFromDB = true;
            return oEingangsrechnung;
        }
    }
}
