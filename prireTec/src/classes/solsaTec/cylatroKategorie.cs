using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKategorie.
    /// </summary>
    public partial class cylatroKategorie : cylatroObject
    {
        public cylatroKategorie()
            : base("tKategorie", "kKategorie")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public bool istAktiv
        {
            get { return getInt("istAktiv") == 1; }
            set { set("istAktiv", value ? 1 : 0); }
        }

        public int kKategorie
        {
            get { return getInt("kKategorie"); }
            set { set("kKategorie", value); }
        }

        public int kOberKategorie
        {
            get { return getInt("kOberKategorie"); }
            set { set("kOberKategorie", value); }
        }

        /// <summary>Die Unterkategorien, wie <see cref="cylatroKategorieList.initWholeCategoryTree"/> sie anhängt.</summary>
        public System.Collections.Generic.List<cylatroKategorie> UnterKategorien { get; set; } = new System.Collections.Generic.List<cylatroKategorie>();

        /// <summary>Sortiert nach nSort, dann nach Name.</summary>
        public static readonly Comparison<cylatroKategorie> Comparison = (a, b) =>
        {
            int nVergleich = a.getInt("nSort").CompareTo(b.getInt("nSort"));
            return nVergleich != 0 ? nVergleich : string.Compare(a.cName, b.cName, StringComparison.CurrentCulture);
        };
    }
}
