namespace prireTec
{
    /// <summary>
    /// Eine Spalte eines <see cref="DBObjekt"/>: Name, SQL-Typ, Länge und ihr Wert.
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
            Index = bIndex;
            NullErlaubt = bNullErlaubt;
        }

        public bool Primaerschluessel { get; }

        public bool Index { get; }

        public bool NullErlaubt { get; }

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
