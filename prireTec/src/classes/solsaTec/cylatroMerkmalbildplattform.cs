namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMerkmalBildPlattform: ein Bild (tBild) eines Merkmals auf einer Plattform (kPlattform 1: die Wawi, 2: ein Shop) für einen
    /// Shop (kShop; 0: die Wawi).
    /// </summary>
    public class cylatroMerkmalbildplattform : cylatroObject
    {
        public cylatroMerkmalbildplattform()
            : base("tMerkmalBildPlattform", "kMerkmalBildPlattform")
        {
        }

        /// <summary>Lädt die Zuordnung mit dem Schlüssel; ohne Datensatz bleibt der Schlüssel 0.</summary>
        public cylatroMerkmalbildplattform(int kMerkmalBildPlattform)
            : this()
        {
            fillFromDB(kMerkmalBildPlattform);
        }

        public int kMerkmalBildPlattform
        {
            get { return getInt("kMerkmalBildPlattform"); }
            set { set("kMerkmalBildPlattform", value); }
        }

        public int kMerkmal
        {
            get { return getInt("kMerkmal"); }
            set { set("kMerkmal", value); }
        }

        public int kBild
        {
            get { return getInt("kBild"); }
            set { set("kBild", value); }
        }

        public int kPlattform
        {
            get { return getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        /// <summary>Ob das Bild in den Shop übertragen wird (nInet).</summary>
        public int nInet
        {
            get { return getInt("nInet"); }
            set { set("nInet", value); }
        }

        /// <summary>Ob das Bild in den Shop übertragen wird: nInet als Wahrheitswert (keine Datei nennt eine eigene Spalte).</summary>
        public bool Upload
        {
            get { return nInet != 0; }
            set { nInet = value ? 1 : 0; }
        }
    }
}
