namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Textbaustein der Designvorlage eines Angebots (ebay_data_htmltemplatetagcontent mit den Spalten, die das
    /// Angebotsformular liest: kEbayHtmlTemplate, cTagName, cTagValue, cTagOptions, kEbayItem); je Angebot und Name einer.
    /// </summary>
    public class cylatroEbay_data_htmltemplatetagcontent : cylatroObject
    {
        public cylatroEbay_data_htmltemplatetagcontent()
            : base("ebay_data_htmltemplatetagcontent", "kEbayItem", "cTagName")
        {
        }

        public int kEbayHtmlTemplate
        {
            get { return getInt("kEbayHtmlTemplate"); }
            set { set("kEbayHtmlTemplate", value); }
        }

        public string cTagName
        {
            get { return get("cTagName", true); }
            set { set("cTagName", value); }
        }

        public string cTagValue
        {
            get { return get("cTagValue", true); }
            set { set("cTagValue", value); }
        }

        public string cTagOptions
        {
            get { return get("cTagOptions", true); }
            set { set("cTagOptions", value); }
        }

        public int kEbayItem
        {
            get { return getInt("kEbayItem"); }
            set { set("kEbayItem", value); }
        }
    }
}
