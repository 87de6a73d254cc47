namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Knoten eines Amazon-Kategoriebaums (Browse Tree Guide) einer Plattform: die Spalten, die der Baum der XML-Feeds
    /// (AmazonBTG2TreeView) liest; ein Knoten ohne Eltern hat kIDParent 0.
    /// </summary>
    public class cylatroPf_amazon_xml_kat : cylatroObject
    {
        public cylatroPf_amazon_xml_kat()
            : base("cylatroPf_amazon_xml_kat", "kID")
        {
        }

        public int kID
        {
            get { return getInt("kID"); }
            set { set("kID", value); }
        }

        /// <summary>Der Elternknoten (0: ein Knoten der obersten Ebene).</summary>
        public int kIDParent
        {
            get { return getInt("kIDParent"); }
            set { set("kIDParent", value); }
        }

        /// <summary>Die Plattform, deren Baum der Knoten angehört.</summary>
        public string cPlattform
        {
            get { return get("cPlattform", true); }
            set { set("cPlattform", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Amazons Nummer des Knotens (Browse Node).</summary>
        public long kBrowseNode
        {
            get { return getInt64("kBrowseNode"); }
            set { set("kBrowseNode", value); }
        }
    }
}
