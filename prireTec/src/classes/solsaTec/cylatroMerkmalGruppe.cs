namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMerkmalGruppe: eine Merkmalgruppe mit ihrem Namen; ihre Merkmale stehen in
    /// tMerkmalGruppeMerkmal.
    /// </summary>
    public partial class cylatroMerkmalGruppe : cylatroObject
    {
        public cylatroMerkmalGruppe()
            : base("tMerkmalGruppe", "kMerkmalGruppe")
        {
        }

        public int kMerkmalGruppe
        {
            get { return getInt("kMerkmalGruppe"); }
            set { set("kMerkmalGruppe", value); }
        }

        public string cName
        {
            get { return GetStringOrDefault("cName"); }
            set { set("cName", value); }
        }
    }
}
