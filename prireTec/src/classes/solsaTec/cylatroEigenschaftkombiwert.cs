namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEigenschaftKombiWert: ein Wert einer Variation in einer Kombination (dem Kind eines Vaterartikels).
    /// </summary>
    public class cylatroEigenschaftkombiwert : cylatroObject
    {
        public cylatroEigenschaftkombiwert()
            : base("tEigenschaftKombiWert", "kEigenschaftKombi", "kEigenschaftWert")
        {
        }

        public int kEigenschaftKombi
        {
            get { return getInt("kEigenschaftKombi"); }
            set { set("kEigenschaftKombi", value); }
        }

        public int kEigenschaft
        {
            get { return getInt("kEigenschaft"); }
            set { set("kEigenschaft", value); }
        }

        public int kEigenschaftWert
        {
            get { return getInt("kEigenschaftWert"); }
            set { set("kEigenschaftWert", value); }
        }
    }
}
