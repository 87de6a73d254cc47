using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.Models.Ebay.Repositories
{
    /// <summary>
    /// Die Platzhalter, die eine Designvorlage verwendet (tEbayHTMLTemplateTag), und die eigenen Texte der Vorlagen
    /// (tEbayHTMLTemplateEigenerText).
    /// </summary>
    public class EbayHtmlTemplateTagRepository
    {
        /// <summary>Die Platzhalter der Vorlage sind danach genau <paramref name="lTags"/>.</summary>
        public void Save(cylatroEbayHtmlTemplate oVorlage, IEnumerable<cylatroEbayHtmlTemplateTag> lTags)
        {
            var pVorlage = new pelriTix("@kEbayHtmlTemplate", oVorlage.Id);
            DB.executeNonQuery("DELETE FROM dbo.tEbayHTMLTemplateTag WHERE kEbayHtmlTemplate = @kEbayHtmlTemplate", pVorlage);
            foreach (string cTagName in lTags.Select(oTag => oTag.Name).Distinct())
            {
                DB.executeNonQuery("INSERT INTO dbo.tEbayHTMLTemplateTag (kEbayHtmlTemplate, cTagName) VALUES (@kEbayHtmlTemplate, @cTagName)",
                    new pelriTix("@kEbayHtmlTemplate", oVorlage.Id), new pelriTix("@cTagName", cTagName));
            }
        }

        /// <summary>Schreibt die eigenen Texte unter den Platzhaltern (neu oder mit geändertem Text).</summary>
        public void SaveEigeneTexte(IEnumerable<cylatroEbayHtmlTemplateTag> lTags)
        {
            foreach (var oText in lTags.Where(oTag => oTag.EigenerText != null).Select(oTag => oTag.EigenerText))
            {
                DB.executeNonQuery(
                    "IF EXISTS (SELECT 1 FROM dbo.tEbayHTMLTemplateEigenerText WHERE cName = @cName) " +
                    "UPDATE dbo.tEbayHTMLTemplateEigenerText SET cText = @cText WHERE cName = @cName " +
                    "ELSE INSERT INTO dbo.tEbayHTMLTemplateEigenerText (cName, cText) VALUES (@cName, @cText)",
                    new pelriTix("@cName", oText.Name), new pelriTix("@cText", oText.Text ?? string.Empty));
            }
        }

        /// <summary>Legt den eigenen Text <paramref name="cName"/> leer an, wenn es ihn noch nicht gibt (Platzhalter hinzufügen im Vorlageneditor).</summary>
        public cylatroEbayHtmlTemplateEigenerText CreateEigenerText(string cName)
        {
            DB.executeNonQuery(
                "IF NOT EXISTS (SELECT 1 FROM dbo.tEbayHTMLTemplateEigenerText WHERE cName = @cName) " +
                "INSERT INTO dbo.tEbayHTMLTemplateEigenerText (cName, cText) VALUES (@cName, N'')",
                new pelriTix("@cName", cName));
            return new cylatroEbayHtmlTemplateEigenerText(cName, string.Empty);
        }

        /// <summary>Ob es den eigenen Text <paramref name="cName"/> schon gibt.</summary>
        public bool ContainsText(string cName)
        {
            return DB.getScalar<int>("SELECT COUNT(*) FROM dbo.tEbayHTMLTemplateEigenerText WHERE cName = @cName", new pelriTix("@cName", cName)) > 0;
        }

        /// <summary>Benennt den eigenen Text <paramref name="cNameAlt"/> in <paramref name="cNameNeu"/> um.</summary>
        public void UpdateEigenerText(string cNameAlt, string cNameNeu)
        {
            DB.executeNonQuery("UPDATE dbo.tEbayHTMLTemplateEigenerText SET cName = @cName WHERE cName = @cNameAlt",
                new pelriTix("@cName", cNameNeu), new pelriTix("@cNameAlt", cNameAlt));
        }

        /// <summary>Löscht den eigenen Text <paramref name="cName"/>.</summary>
        public void DeleteText(string cName)
        {
            DB.executeNonQuery("DELETE FROM dbo.tEbayHTMLTemplateEigenerText WHERE cName = @cName", new pelriTix("@cName", cName));
        }

        /// <summary>Entfernt die Platzhalter der gelöschten Vorlagen.</summary>
        public void Cleanup()
        {
            DB.executeNonQuery("DELETE FROM dbo.tEbayHTMLTemplateTag WHERE kEbayHtmlTemplate IN (SELECT kEbayHtmlTemplate FROM dbo.tEbayHTMLTemplate WHERE nDeleted = 1)");
        }
    }
}
