using prireTec.classes.Interfaces;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus pf_amazon_group: eine Amazon-Produktgruppe (Flat File und Produkttyp) einer Plattform, zu der
    /// die Vorlagen der Angebote gehören.
    /// </summary>
    public partial class cylatroPf_amazon_group : cylatroObject, ICylatroPfAmazonGroup
    {
        public cylatroPf_amazon_group()
            : base("pf_amazon_group", "kGroup")
        {
        }

        public int kGroup
        {
            get { return getInt("kGroup"); }
            set { set("kGroup", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kPlattform
        {
            get { return getInt("kPlattform"); }
            set { set("kPlattform", value); }
        }

        public int nAktiv
        {
            get { return getInt("nAktiv"); }
            set { set("nAktiv", value); }
        }

        /// <summary>Der Produkttyp der Gruppe, wie Amazon ihn im Feld feed_product_type erwartet.</summary>
        public string ProductTypeName
        {
            get { return get("cProductTypeName", true); }
            set { set("cProductTypeName", value); }
        }
    }
}
