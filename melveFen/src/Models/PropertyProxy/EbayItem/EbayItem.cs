using System.Collections.Generic;
using System.Data;
using DotLiquid;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Models.PropertyProxy.EbayItem
{
    /// <summary>
    /// Ein eBay-Angebot (ebay_item), wie seine Designvorlage es als "Vorgang" sieht: Titel, Sprache seines Marktplatzes
    /// (ebay_xx_sites.cSprachISO) und seine Texte (ebay_data_htmltemplatetagcontent).
    /// </summary>
    internal class EbayItem : Drop
    {
        public EbayItem(cylatroEbay_item angebot, string sprache, EbayItemTexte texte)
        {
            kItem = angebot.kItem;
            Titel = angebot.Title;
            Sprache = sprache;
            Texte = texte;
        }

        public int kItem { get; }

        public string Titel { get; }

        public string Sprache { get; }

        public EbayItemTexte Texte { get; }

        /// <summary>Der Speicher der eigenen Texte (der Vorlageneditor legt sie an, benennt und löscht sie); keine Vorlage liest ihn.</summary>
        internal EbayItemTexteFactory TexteFactory { get; } = new EbayItemTexteFactory();

        /// <summary>Lädt das Angebot mit der Sprache seines Marktplatzes und seinen Texten zur Vorlage <paramref name="kEbayHtmlTemplate"/>.</summary>
        public static EbayItem Laden(cylatroEbay_item angebot, int kEbayHtmlTemplate)
        {
            string sprache = DB.getScalar("SELECT cSprachISO FROM dbo.ebay_xx_sites WHERE SiteID = @SiteID", new pelriTix("@SiteID", angebot.SiteID));
            var texte = new EbayItemTexte();
            DataTable zeilen = DB.getDataRows(
                "SELECT cTagName, cTagValue FROM ebay_data_htmltemplatetagcontent WHERE kEbayItem = @kEbayItem AND kEbayHtmlTemplate = @kEbayHtmlTemplate ORDER BY cTagName",
                new pelriTix("@kEbayItem", angebot.kItem), new pelriTix("@kEbayHtmlTemplate", kEbayHtmlTemplate));
            foreach (DataRow zeile in zeilen.Rows)
            {
                texte.AttributeMap[System.Convert.ToString(zeile["cTagName"])] = System.Convert.ToString(zeile["cTagValue"]);
            }

            return new EbayItem(angebot, sprache, texte);
        }
    }

    /// <summary>Die Texte eines eBay-Angebots nach ihrem Namen; eine Vorlage liest sie als <c>Vorgang.Texte.Name</c>.</summary>
    internal class EbayItemTexte : Drop
    {
        public Dictionary<string, string> AttributeMap { get; } = new Dictionary<string, string>();

        public override object BeforeMethod(string method)
        {
            return AttributeMap.TryGetValue(method, out string wert) ? wert : null;
        }
    }
}
