using prireTec.classes.Models.Ebay.Repositories;

namespace melveFen.Models.PropertyProxy.EbayItem
{
    /// <summary>
    /// Die eigenen Texte der eBay-Designvorlagen, wie der Vorlageneditor sie für ein Angebot anlegt, umbenennt und löscht
    /// (tEbayHTMLTemplateEigenerText).
    /// </summary>
    internal class EbayItemTexteFactory
    {
        public EbayHtmlTemplateTagRepository HtmlTemplateTagRepository { get; } = new EbayHtmlTemplateTagRepository();
    }
}
