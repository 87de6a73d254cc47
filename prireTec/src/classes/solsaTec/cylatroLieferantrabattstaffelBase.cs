namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tLieferantRabattStaffel: ab welchem Warenwert (fAb) der Lieferant welchen Rabatt in
    /// Prozent (fRabatt) gibt.
    /// </summary>
    public class cylatroLieferantrabattstaffelBase : cylatroObject
    {
        protected cylatroLieferantrabattstaffelBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        public double fAb
        {
            get { return getDouble("fAb"); }
            set { set("fAb", value); }
        }

        public double fRabatt
        {
            get { return getDouble("fRabatt"); }
            set { set("fRabatt", value); }
        }
    }
}
