namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tAnsprechpartner: der Schlüssel des Ansprechpartners.
    /// </summary>
    public class cylatroAnsprechpartnerBase : cylatroObject
    {
        protected cylatroAnsprechpartnerBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public int kAnsprechpartner
        {
            get { return getInt("kAnsprechpartner"); }
            set { set("kAnsprechpartner", value); }
        }
    }
}
