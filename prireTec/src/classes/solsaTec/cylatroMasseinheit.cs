namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMassEinheit: eine Mengeneinheit mit ihrem Kürzel (cCode), ihrer Anzeige (cDisplayCode) und,
    /// wo sie sich umrechnen lässt, ihrer Bezugseinheit mit dem Faktor dorthin.
    /// </summary>
    public class cylatroMasseinheit : cylatroObject
    {
        public cylatroMasseinheit()
            : base("tMassEinheit", "kMassEinheit")
        {
        }

        public int kMassEinheit
        {
            get { return getInt("kMassEinheit"); }
            set { set("kMassEinheit", value); }
        }

        public string cCode
        {
            get { return get("cCode", true); }
            set { set("cCode", value); }
        }

        public string cDisplayCode
        {
            get { return get("cDisplayCode", true); }
            set { set("cDisplayCode", value); }
        }

        /// <summary>Die Einheit, in die sich diese umrechnen lässt (0: keine).</summary>
        public int kBezugsMassEinheit
        {
            get { return getInt("kBezugsMassEinheit"); }
            set { set("kBezugsMassEinheit", value); }
        }

        /// <summary>Wie viele Bezugseinheiten eine dieser Einheit ist.</summary>
        public double fBezugsMassEinheitFaktor
        {
            get { return getDouble("fBezugsMassEinheitFaktor"); }
            set { set("fBezugsMassEinheitFaktor", value); }
        }
    }
}
