namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMahnstufe: eine Stufe des Mahnwesens.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tMahnstufe")]
    public partial class cylatroMahnstufe : cylatroObject
    {
        public cylatroMahnstufe()
            : base("tMahnstufe", "kMahnstufe")
        {
        }

        public int kMahnstufe
        {
            get { return getInt("kMahnstufe"); }
            set { set("kMahnstufe", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
