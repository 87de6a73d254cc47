namespace prireTec.classes.Models.Ebay
{
    /// <summary>
    /// Ein Platzhalter, den eine Designvorlage verwendet (tEbayHTMLTemplateTag.cTagName); ist er ein eigener Text der
    /// Vorlagen, hält <see cref="EigenerText"/> ihn.
    /// </summary>
    public class cylatroEbayHtmlTemplateTag
    {
        public cylatroEbayHtmlTemplateTag(string name, cylatroEbayHtmlTemplateEigenerText eigenerText = null)
        {
            Name = name;
            EigenerText = eigenerText;
        }

        public string Name { get; }

        public cylatroEbayHtmlTemplateEigenerText EigenerText { get; }
    }
}
