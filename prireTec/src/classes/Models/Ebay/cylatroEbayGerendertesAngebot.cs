namespace prireTec.classes.Models.Ebay
{
    /// <summary>
    /// Ein eBay-Angebot (ebay_item), mit seiner Designvorlage gerendert: das HTML, das als Beschreibung des Angebots
    /// zu eBay geht.
    /// </summary>
    public class cylatroEbayGerendertesAngebot
    {
        public cylatroEbayGerendertesAngebot(int kItem, int kEbayHtmlTemplate, string html)
        {
            this.kItem = kItem;
            this.kEbayHtmlTemplate = kEbayHtmlTemplate;
            Html = html;
        }

        public int kItem { get; }

        public int kEbayHtmlTemplate { get; }

        public string Html { get; }
    }
}
