namespace prireTec
{
    /// <summary>
    /// Eine Spalte eines <see cref="DBObjekt"/>: Name, SQL-Typ, Länge, ob sie zum Primärschlüssel gehört, und ihr Wert.
    /// Index und NULL beschreiben die Spalte der Tabelle und werden hier nicht gebraucht.
    /// </summary>
    public class DBSpalte
    {
        private readonly string cName;
        private readonly string cTyp;
        private readonly int nLaenge;
        private object oWert;

        public DBSpalte(string cName, string cTyp, int nLaenge, bool bPrimaerschluessel, bool bIndex, bool bNullErlaubt)
        {
            this.cName = cName;
            this.cTyp = cTyp;
            this.nLaenge = nLaenge;
            Primaerschluessel = bPrimaerschluessel;
        }

        /// <summary>Die Spalte gehört zum Primärschlüssel der Tabelle (die Bedingung von <see cref="DBObjekt.update"/>).</summary>
        public bool Primaerschluessel { get; }

        public bool WertGesetzt { get; private set; }

        public string getName()
        {
            return cName;
        }

        public string getTyp()
        {
            return cTyp;
        }

        public int getLaenge()
        {
            return nLaenge;
        }

        public object getWert()
        {
            return oWert;
        }

        public void setWert(object oWert)
        {
            this.oWert = oWert;
            WertGesetzt = true;
        }
    }
}
