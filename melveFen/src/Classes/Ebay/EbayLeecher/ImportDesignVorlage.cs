using prireTec;

namespace melveFen.Classes.Ebay.EbayLeecher
{
    /// <summary>
    /// The design template the listing import gives the templates and listings it creates, with the imported description
    /// as its text variable "ImportierteBeschreibung": the design template (ebay_vw_htmltemplate, as the item form lists
    /// them) named <see cref="Name"/>. No file names the template; where none has this name, the listings get none (0).
    /// </summary>
    public class ImportDesignVorlage
    {
        /// <summary>The template's name (chosen: no file names it).</summary>
        public const string Name = "eBay Angebotsimport";

        private ImportDesignVorlage(int kEbayHtmlTemplate)
        {
            this.kEbayHtmlTemplate = kEbayHtmlTemplate;
        }

        public int kEbayHtmlTemplate { get; }

        public static ImportDesignVorlage GetOrCreate()
        {
            int.TryParse(DB.getScalar("SELECT TOP 1 kEbayHtmlTemplate FROM ebay_vw_htmltemplate WHERE cHtmlTemplateName = @cName ORDER BY kEbayHtmlTemplate",
                new pelriTix("@cName", Name)), out int kEbayHtmlTemplate);
            return new ImportDesignVorlage(kEbayHtmlTemplate);
        }
    }
}
