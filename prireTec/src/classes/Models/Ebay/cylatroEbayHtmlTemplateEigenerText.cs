namespace prireTec.classes.Models.Ebay
{
    /// <summary>
    /// Ein eigener Text (eigene Platzhaltervariable) der Designvorlagen (tEbayHTMLTemplateEigenerText): gespeichert unter
    /// <see cref="DbName"/>; <see cref="Name"/> ist der Name, den der Benutzer ihm gibt.
    /// </summary>
    public class cylatroEbayHtmlTemplateEigenerText
    {
        public cylatroEbayHtmlTemplateEigenerText(string dbName, string text)
        {
            DbName = dbName;
            Name = dbName;
            Text = text;
        }

        /// <summary>cName, wie er in der Datenbank steht.</summary>
        public string DbName { get; }

        public string Name { get; set; }

        /// <summary>cText.</summary>
        public string Text { get; set; }
    }
}
