namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tLieferant: der Schlüssel des Lieferanten.
    /// </summary>
    public class cylatroLieferantBase : cylatroObject
    {
        protected cylatroLieferantBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        /// <summary>Das Skonto des Lieferanten in Prozent.</summary>
        public double fSkonto
        {
            get { return getDouble("fSkonto"); }
            set { set("fSkonto", value); }
        }

        /// <summary>Die eigene Firma, die beim Lieferanten bestellt (Vorgabe der Bestellung).</summary>
        public int nStandardFirma
        {
            get { return getInt("nStandardFirma"); }
            set { set("nStandardFirma", value); }
        }

        /// <summary>Das Lager, in das der Lieferant liefert (Vorgabe der Bestellung; 0: keins).</summary>
        public int nStandardLager
        {
            get { return getInt("nStandardLager"); }
            set { set("nStandardLager", value); }
        }

        /// <summary>Der Steuersatz freier Positionen einer Bestellung beim Lieferanten.</summary>
        public double fMwStFreiposition
        {
            get { return getDouble("fMwStFreiposition"); }
            set { set("fMwStFreiposition", value); }
        }
    }
}
