namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Grundlage eines Datensatzes aus tZustand, mit den Zuständen eines Amazon-Angebots.
    /// </summary>
    public abstract class cylatroZustandBase : cylatroObject
    {
        protected cylatroZustandBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>
        /// Der Zustand eines Amazon-Angebots (nCondition der aufzuschaltenden Angebote). Nur die zwei Zustände, die die
        /// Angebotslisten nennen; ihre Zahlen sind die von Amazons Artikelzustandscodes (1 gebraucht wie neu, 4 gebraucht
        /// akzeptabel), gewählt, da keine Datei sie nennt.
        /// </summary>
        public enum AmazonCode
        {
            LikeNewUsed = 1,
            UsedAcceptable = 4
        }
    }
}
