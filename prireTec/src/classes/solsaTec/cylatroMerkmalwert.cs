namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMerkmalWert: ein Wert eines Merkmals in seiner Sortierung; seine Texte je Sprache stehen in
    /// tMerkmalWertSprache.
    /// </summary>
    public partial class cylatroMerkmalwert : cylatroObject
    {
        public cylatroMerkmalwert()
            : base("tMerkmalWert", "kMerkmalWert")
        {
        }

        public int kMerkmalWert
        {
            get { return getInt("kMerkmalWert"); }
            set { set("kMerkmalWert", value); }
        }

        public int kMerkmal
        {
            get { return getInt("kMerkmal"); }
            set { set("kMerkmal", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }
    }
}
