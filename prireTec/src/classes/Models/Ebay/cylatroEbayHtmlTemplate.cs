namespace prireTec.classes.Models.Ebay
{
    /// <summary>
    /// Eine eBay-Designvorlage (tEbayHTMLTemplate, als ebay_vw_htmltemplate gelesen) mit ihrem HTML (tEbayHTMLTemplateData).
    /// Geändert (<see cref="IsDirty"/>) ist sie, sobald ihr HTML oder Name gesetzt oder ein eigener Text in ihr umbenannt wurde.
    /// </summary>
    public class cylatroEbayHtmlTemplate : IEbayHtmlTemplate
    {
        private string _name;
        private string _htmlContent;

        /// <summary>kEbayHtmlTemplate; 0 für eine noch nicht gespeicherte Vorlage.</summary>
        public int Id { get; set; }

        /// <summary>kEbayHtmlTemplateData; 0, solange die Vorlage kein HTML gespeichert hat.</summary>
        public int DataId { get; set; }

        /// <summary>cTemplateSyteName: der Marktplatz der Vorlage.</summary>
        public string SiteName { get; set; }

        public string Name
        {
            get => _name;
            set { if (_name != value) { _name = value; IsDirty = true; } }
        }

        public string HtmlContent
        {
            get => _htmlContent;
            set { if (_htmlContent != value) { _htmlContent = value; IsDirty = true; } }
        }

        public bool IsDirty { get; set; }

        /// <summary>
        /// Ein eigener Text, in der Datenbank unter <paramref name="dbName"/>, heißt jetzt <paramref name="name"/>: die
        /// Platzhalter der Vorlage (<c>{{ dbName }}</c>) nennen ihn danach mit dem neuen Namen.
        /// </summary>
        public void ReplaceEigenerText(string dbName, string name)
        {
            if (string.IsNullOrEmpty(HtmlContent) || string.IsNullOrEmpty(dbName) || dbName == name)
            {
                return;
            }

            HtmlContent = System.Text.RegularExpressions.Regex.Replace(HtmlContent, @"\{\{\s*" + System.Text.RegularExpressions.Regex.Escape(dbName) + @"\s*\}\}", "{{ " + name + " }}");
        }
    }
}
