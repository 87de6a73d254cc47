/*
 * Reads and writes eBay HTML templates, which are split over two tables: the template row, and a
 * separate HTML row linked through kEbayHtmlTemplateData. Both Find methods join the view to the
 * HTML table and map each row into a cylatroEbayHtmlTemplate marked clean. Save writes the HTML
 * row first, so that the template row can point at its key. Delete only flags rows; Cleanup later
 * removes flagged templates that no ebay_item still uses, HTML rows first.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace prireTec.classes.Models.Ebay.Repositories
{
    /// <summary>
    /// Die eBay-Designvorlagen in tEbayHTMLTemplate (gelesen über ebay_vw_htmltemplate) und ihr HTML in
    /// tEbayHTMLTemplateData (melveFen/sql/dbo.tEbayHTMLTemplate.sql).
    /// </summary>
    public class EbayHtmlTemplateRepository
    {
        /// <summary>Die nicht gelöschten Vorlagen, die HTML haben (nDeleted = 0 AND kEbayHtmlTemplateData &gt; 0).</summary>
        public IList<cylatroEbayHtmlTemplate> FindAktivWithData()
        {
            var lVorlagen = new List<cylatroEbayHtmlTemplate>();
            // The inner JOIN and the kEbayHtmlTemplateData > 0 filter drop templates that have no
            // HTML row; no matching rows gives an empty list.
            DataTable oZeilen = DB.getDataRows(
                "SELECT v.kEbayHtmlTemplate, v.cHtmlTemplateName, v.cTemplateSyteName, v.kEbayHtmlTemplateData, d.cHtml FROM ebay_vw_htmltemplate AS v " +
                "JOIN dbo.tEbayHTMLTemplateData AS d ON d.kEbayHtmlTemplateData = v.kEbayHtmlTemplateData WHERE v.nDeleted = 0 AND v.kEbayHtmlTemplateData > 0");
            foreach (DataRow oZeile in oZeilen.Rows)
            {
                // IsDirty is false because the values just loaded match the database.
                lVorlagen.Add(new cylatroEbayHtmlTemplate
                {
                    Id = Convert.ToInt32(oZeile["kEbayHtmlTemplate"]),
                    DataId = Convert.ToInt32(oZeile["kEbayHtmlTemplateData"]),
                    SiteName = Convert.ToString(oZeile["cTemplateSyteName"]),
                    Name = Convert.ToString(oZeile["cHtmlTemplateName"]),
                    HtmlContent = Convert.ToString(oZeile["cHtml"]),
                    IsDirty = false,
                });
            }

            return lVorlagen;
        }

        /// <summary>Die Vorlage <paramref name="kEbayHtmlTemplate"/> mit ihrem HTML, auch eine gelöschte; null, wenn es sie nicht gibt.</summary>
        public cylatroEbayHtmlTemplate Find(int kEbayHtmlTemplate)
        {
            // A LEFT JOIN keeps the template even when its HTML row is missing; cHtml is then
            // DBNull, which Convert.ToString turns into an empty string.
            DataRow oZeile = DB.getSingleDataRow(
                "SELECT v.kEbayHtmlTemplate, v.cHtmlTemplateName, v.cTemplateSyteName, v.kEbayHtmlTemplateData, d.cHtml FROM ebay_vw_htmltemplate AS v " +
                "LEFT JOIN dbo.tEbayHTMLTemplateData AS d ON d.kEbayHtmlTemplateData = v.kEbayHtmlTemplateData WHERE v.kEbayHtmlTemplate = @kEbayHtmlTemplate",
                new pelriTix("@kEbayHtmlTemplate", kEbayHtmlTemplate));
            // An unknown key yields null, not an exception.
            if (oZeile == null)
            {
                return null;
            }

            return new cylatroEbayHtmlTemplate
            {
                Id = Convert.ToInt32(oZeile["kEbayHtmlTemplate"]),
                DataId = Convert.ToInt32(oZeile["kEbayHtmlTemplateData"]),
                SiteName = Convert.ToString(oZeile["cTemplateSyteName"]),
                Name = Convert.ToString(oZeile["cHtmlTemplateName"]),
                HtmlContent = Convert.ToString(oZeile["cHtml"]),
                IsDirty = false,
            };
        }

        /// <summary>Schreibt HTML und Namen der Vorlage (eine neue bekommt ihre Schlüssel); sie gilt danach als nicht hochgeladen.</summary>
        public cylatroEbayHtmlTemplate Save(cylatroEbayHtmlTemplate oVorlage)
        {
            // Null HTML is stored as an empty string.
            var pHtml = new pelriTix("@cHtml", oVorlage.HtmlContent ?? string.Empty);
            // A DataId above 0 updates the existing HTML row. Otherwise a new row is inserted and
            // its identity read back through SCOPE_IDENTITY; this must happen before aWerte is
            // built, which captures DataId.
            if (oVorlage.DataId > 0)
            {
                DB.executeNonQuery("UPDATE dbo.tEbayHTMLTemplateData SET cHtml = @cHtml WHERE kEbayHtmlTemplateData = @kEbayHtmlTemplateData",
                    pHtml, new pelriTix("@kEbayHtmlTemplateData", oVorlage.DataId));
            }
            else
            {
                oVorlage.DataId = Convert.ToInt32(DB.getScalar("INSERT INTO dbo.tEbayHTMLTemplateData (cHtml) VALUES (@cHtml); SELECT CAST(SCOPE_IDENTITY() AS INT)", pHtml));
            }

            // One parameter set serves both the UPDATE and the INSERT; the INSERT ignores
            // @kEbayHtmlTemplate. A null SiteName is sent as DBNull so the column stores NULL,
            // while a null Name becomes an empty string.
            var aWerte = new[]
            {
                new pelriTix("@Name", oVorlage.Name ?? string.Empty),
                new pelriTix("@cTemplateSyteName", (object)oVorlage.SiteName ?? DBNull.Value),
                new pelriTix("@kEbayHtmlTemplateData", oVorlage.DataId),
                new pelriTix("@kEbayHtmlTemplate", oVorlage.Id),
            };
            // An update resets nUploaded to 0, so an edited template counts as not uploaded until
            // SetUploaded runs. A new template starts with nDeleted 0 and nUploaded 0.
            if (oVorlage.Id > 0)
            {
                DB.executeNonQuery("UPDATE dbo.tEbayHTMLTemplate SET Name = @Name, cTemplateSyteName = @cTemplateSyteName, kEbayHtmlTemplateData = @kEbayHtmlTemplateData, nUploaded = 0 " +
                    "WHERE kEbayHtmlTemplate = @kEbayHtmlTemplate", aWerte);
            }
            else
            {
                oVorlage.Id = Convert.ToInt32(DB.getScalar("INSERT INTO dbo.tEbayHTMLTemplate (Name, cTemplateSyteName, kEbayHtmlTemplateData, nDeleted, nUploaded) " +
                    "VALUES (@Name, @cTemplateSyteName, @kEbayHtmlTemplateData, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS INT)", aWerte));
            }

            // The same instance is changed in place and returned, with its keys now filled in.
            oVorlage.IsDirty = false;
            return oVorlage;
        }

        /// <summary>Merkt, dass die Vorlage beim eBay-Designservice hochgeladen ist.</summary>
        public void SetUploaded(cylatroEbayHtmlTemplate oVorlage)
        {
            // A template with Id 0 matches no row, so nothing changes.
            DB.executeNonQuery("UPDATE dbo.tEbayHTMLTemplate SET nUploaded = 1 WHERE kEbayHtmlTemplate = @kEbayHtmlTemplate", new pelriTix("@kEbayHtmlTemplate", oVorlage.Id));
        }

        /// <summary>Markiert die Vorlagen als gelöscht (nDeleted); Angebote, die sie nutzen, behalten sie bis <see cref="Cleanup"/>.</summary>
        public void Delete(IEnumerable<cylatroEbayHtmlTemplate> lVorlagen)
        {
            foreach (var oVorlage in lVorlagen)
            {
                // Templates that were never stored have no row to flag and are skipped.
                if (oVorlage.Id > 0)
                {
                    DB.executeNonQuery("UPDATE dbo.tEbayHTMLTemplate SET nDeleted = 1 WHERE kEbayHtmlTemplate = @kEbayHtmlTemplate", new pelriTix("@kEbayHtmlTemplate", oVorlage.Id));
                }
            }
        }

        /// <summary>Entfernt gelöschte Vorlagen, die kein Angebot (ebay_item.htmlTemplate) mehr nutzt, mit ihrem HTML.</summary>
        public void Cleanup()
        {
            // The order matters: the HTML rows are found through the join while the flagged
            // templates still exist. Deleting the templates first would leave the join nothing to
            // match, and their HTML rows would remain.
            DB.executeNonQuery(
                "DELETE d FROM dbo.tEbayHTMLTemplateData AS d JOIN dbo.tEbayHTMLTemplate AS t ON t.kEbayHtmlTemplateData = d.kEbayHtmlTemplateData " +
                "WHERE t.nDeleted = 1 AND NOT EXISTS (SELECT 1 FROM dbo.ebay_item AS i WHERE i.htmlTemplate = t.kEbayHtmlTemplate); " +
                "DELETE t FROM dbo.tEbayHTMLTemplate AS t WHERE t.nDeleted = 1 AND NOT EXISTS (SELECT 1 FROM dbo.ebay_item AS i WHERE i.htmlTemplate = t.kEbayHtmlTemplate)");
        }
    }
}
