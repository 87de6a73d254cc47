using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace prireTec.classes.Models.Ebay.Repositories
{
    /// <summary>
    /// Die eigenen Texte der Designvorlagen (tEbayHTMLTemplateEigenerText), wie die Vorlagenverwaltung sie lädt; ein
    /// umbenannter Text steht in <see cref="ChangedTexts"/>, bis die Vorlagen ihn übernommen haben.
    /// </summary>
    public class TemplateVorschauTemplateTagRepository
    {
        public TemplateVorschauTemplateTagRepository()
        {
            DataTable oZeilen = DB.getDataRows("SELECT cName, cText FROM dbo.tEbayHTMLTemplateEigenerText ORDER BY cName");
            EigeneTexte = oZeilen.Rows.Cast<DataRow>()
                .Select(oZeile => new cylatroEbayHtmlTemplateEigenerText(Convert.ToString(oZeile["cName"]), Convert.ToString(oZeile["cText"])))
                .ToList();
        }

        public IList<cylatroEbayHtmlTemplateEigenerText> EigeneTexte { get; }

        /// <summary>Die Texte, deren Name nicht mehr der gespeicherte ist.</summary>
        public IEnumerable<cylatroEbayHtmlTemplateEigenerText> ChangedTexts => EigeneTexte.Where(oText => oText.Name != oText.DbName);

        /// <summary>Schreibt die neuen Namen; <see cref="ChangedTexts"/> bleibt, damit die Vorlagen sie danach übernehmen.</summary>
        public void SaveToDatabase()
        {
            foreach (var oText in ChangedTexts)
            {
                DB.executeNonQuery("UPDATE dbo.tEbayHTMLTemplateEigenerText SET cName = @cName WHERE cName = @cDbName",
                    new pelriTix("@cName", oText.Name), new pelriTix("@cDbName", oText.DbName));
            }
        }
    }
}
