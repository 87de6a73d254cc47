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

        /// <summary>Lädt die Kategorie mit dem Schlüssel.</summary>
        public cylatroKategorie(int kKategorie)
            : this()
        {
            fillFromDB(kKategorie);
        }

        /// <summary>
        /// Hängt die Kategorien unter diese, die der Abgleich mit einem Connector-Shop unter der ID dieser Kategorie im
        /// Shop als Kinder gemerkt hat (tConnectorKategorieTemp), solange diese Kategorie noch nicht in der Wawi war, und
        /// vergisst sie.
        /// </summary>
        public void UpdateKinderByEndpointID(string cEndpointID)
        {
            if (string.IsNullOrEmpty(cEndpointID) || kKategorie <= 0)
                return;

            DB.executeCommandSQL(@"UPDATE dbo.tKategorie SET kOberKategorie = @kKategorie
                FROM dbo.tKategorie
                JOIN dbo.tConnectorKategorieTemp ON dbo.tConnectorKategorieTemp.kKindKategorie = dbo.tKategorie.kKategorie
                WHERE dbo.tConnectorKategorieTemp.cVaterEndpointID = @cEndpointID;
                DELETE FROM dbo.tConnectorKategorieTemp WHERE cVaterEndpointID = @cEndpointID;",
                new pelriTix("@kKategorie", kKategorie), new pelriTix("@cEndpointID", cEndpointID));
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

        /// <summary>"Y", wenn die Kategorie in die Shops übertragen wird.</summary>
        public string cInet
        {
            get { return get("cInet", true); }
            set { set("cInet", value); }
        }

        /// <summary>"Y", wenn die Kategorie in den Shops gelöscht werden soll.</summary>
        public string cDelInet
        {
            get { return get("cDelInet", true); }
            set { set("cDelInet", value); }
        }

        /// <summary>"Y", wenn die Kategorie aktiv ist.</summary>
        public string cAktiv
        {
            get { return get("cAktiv", true); }
            set { set("cAktiv", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }

        /// <summary>
        /// Der Pfad der Kategorie: die Namen ihrer Oberkategorien von der obersten Ebene an und zuletzt ihr eigener,
        /// getrennt durch " > ".
        /// </summary>
        public string getPathSuperCategoriesInclusiveThis()
        {
            var lNamen = new System.Collections.Generic.List<string> { cName };
            var lGesehen = new System.Collections.Generic.HashSet<int> { kKategorie };
            int kOber = kOberKategorie;
            while (kOber > 0 && lGesehen.Add(kOber))
            {
                var oOber = new cylatroKategorie();
                if (!oOber.fillFromDB(kOber))
                    break;
                lNamen.Insert(0, oOber.cName);
                kOber = oOber.kOberKategorie;
            }
            return string.Join(" > ", lNamen);
        }
    }
}
