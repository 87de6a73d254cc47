namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tRueckhaltegrund: ein Grund, aus dem ein Auftrag zurückgehalten (nicht verpackt) wird.
    /// </summary>
    public class cylatroRueckhaltegrund : cylatroObject
    {
        public cylatroRueckhaltegrund()
            : base("tRueckhaltegrund", "kRueckhaltegrund")
        {
        }

        /// <summary>Lädt den Grund mit dem Schlüssel.</summary>
        public cylatroRueckhaltegrund(int kRueckhaltegrund)
            : this()
        {
            fillFromDB(kRueckhaltegrund);
        }

        public int kRueckhalteGrund
        {
            get { return getInt("kRueckhaltegrund"); }
            set { set("kRueckhaltegrund", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>
        /// Orders held back for this reason are not put on the purchase list (read as the supplier's lock,
        /// <c>nKeineEinkaufsliste</c>).
        /// </summary>
        public bool IstEinkaufslisteGesperrt
        {
            get { return getInt("nKeineEinkaufsliste") == 1; }
            set { set("nKeineEinkaufsliste", value ? 1 : 0); }
        }
    }
}
