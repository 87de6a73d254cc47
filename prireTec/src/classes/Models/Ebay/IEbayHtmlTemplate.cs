namespace prireTec.classes.Models.Ebay
{
    /// <summary>Eine eBay-Designvorlage, wie sie mit dem eBay-Designservice ausgetauscht wird.</summary>
    public interface IEbayHtmlTemplate
    {
        /// <summary>kEbayHtmlTemplate der Wawi (mit dem die Vorlage hochgeladen wird).</summary>
        int Id { get; }

        string Name { get; }

        /// <summary>cTemplateSyteName: der Marktplatz der Vorlage.</summary>
        string SiteName { get; }

        string HtmlContent { get; }
    }
}
