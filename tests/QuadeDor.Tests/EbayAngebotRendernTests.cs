/*
 * Tests the rendering of eBay listing 110 against a fake database that answers only for listing
 * 110, template 4 and site 77 and returns null otherwise. Rendern runs the entry point inside
 * MitDatenbank from the design-template fixture, which swaps both connection factories and puts
 * them back afterwards. One test checks how Vorgang fields, the listing's texts, the template's
 * own texts and $#…#$ tokens are filled. The other checks that a template that cannot render
 * returns 1 with empty HTML.
 */
using System;
using System.Data;
using NUnit.Framework;

namespace QuadeDor.Tests
{
    /// <summary>
    /// The rendering of an eBay listing with its design template (CYLATRO_EbayRenderAngebot): listing 110 of site 77 uses
    /// template 4; the templates' own text "Garantie" is "2 Jahre", "Versand" is "frei"; the listing's texts are
    /// "Garantie" = "3 Jahre" and "Zustand" = "neu".
    /// </summary>
    [TestFixture]
    public class EbayAngebotRendernTests
    {
        private static FakeConnection Datenbank(string html)
        {
            return new FakeConnection((sql, p) =>
            {
                if (sql.StartsWith("SELECT * FROM ebay_item WHERE", StringComparison.Ordinal))
                    return FakeConnection.Row("kItem", 110, "Title", "Kaffeemühle", "SiteID", 77, "htmlTemplate", 4);
                if (sql.StartsWith("SELECT v.kEbayHtmlTemplate", StringComparison.Ordinal) && Convert.ToInt32(p["@kEbayHtmlTemplate"]) == 4)
                    return FakeConnection.Row("kEbayHtmlTemplate", 4, "cHtmlTemplateName", "Standard", "cTemplateSyteName", "Germany", "kEbayHtmlTemplateData", 8, "cHtml", html);
                if (sql.StartsWith("SELECT cSprachISO FROM dbo.ebay_xx_sites", StringComparison.Ordinal) && Convert.ToInt32(p["@SiteID"]) == 77)
                    return FakeConnection.Row("cSprachISO", "ger");
                if (sql.StartsWith("SELECT cTagName, cTagValue FROM ebay_data_htmltemplatetagcontent", StringComparison.Ordinal)
                    && Convert.ToInt32(p["@kEbayItem"]) == 110 && Convert.ToInt32(p["@kEbayHtmlTemplate"]) == 4)
                    return Tabelle("cTagName", "cTagValue", "Garantie", "3 Jahre", "Zustand", "neu");
                if (sql.StartsWith("SELECT cName, cText FROM dbo.tEbayHTMLTemplateEigenerText", StringComparison.Ordinal))
                    return Tabelle("cName", "cText", "Garantie", "2 Jahre", "Versand", "frei");
                return null;
            });
        }

        /// <summary>
        /// Builds a two-column string table from name/value pairs. An odd number of strings would
        /// throw at zeilen[i + 1].
        /// </summary>
        private static DataTable Tabelle(string name, string wert, params string[] zeilen)
        {
            var tabelle = new DataTable();
            tabelle.Columns.Add(name, typeof(string));
            tabelle.Columns.Add(wert, typeof(string));
            for (int i = 0; i < zeilen.Length; i += 2)
                tabelle.Rows.Add(zeilen[i], zeilen[i + 1]);
            return tabelle;
        }

        private static int Rendern(string html, out string cHtmlCode)
        {
            // Locals are needed because an out parameter cannot be captured by the lambda; they
            // are copied out after the call.
            string ergebnis = null;
            int rueckgabe = -1;
            EbayDesignVorlagenVerwaltungTests.MitDatenbank(Datenbank(html), () =>
                rueckgabe = new CQuadeDor().CYLATRO_EbayRenderAngebot("127.0.0.1,1", "eazybusiness", "sa", "x", 1, 110, out ergebnis));
            cHtmlCode = ergebnis;
            return rueckgabe;
        }

        [Test]
        public void EbayRenderAngebot_FillsTheListingsTextsTokensAndDotLiquidExpressions_TheListingsTextBeforeTheTemplatesOwn()
        {
            // Garantie exists in both the listing's texts ("3 Jahre") and the template's own texts
            // ("2 Jahre"), and the listing's wins. Versand exists only in the template's own
            // texts, so it gives "frei". The unknown $#Unbekannt#$ token is left as it is.
            int rueckgabe = Rendern("<h1>{{ Vorgang.Titel }} ({{ Vorgang.Sprache }})</h1><p>{{ Garantie }}, Versand {{ Versand }}</p>"
                + "<p>$#Zustand#$ / {{ Vorgang.Texte.Zustand }} / $#Unbekannt#$</p>", out string html);

            Assert.That(rueckgabe, Is.EqualTo(0));
            Assert.That(html, Is.EqualTo("<h1>Kaffeemühle (ger)</h1><p>3 Jahre, Versand frei</p><p>neu / neu / $#Unbekannt#$</p>"));
        }

        [Test]
        public void EbayRenderAngebot_ATemplateThatDoesNotRender_FailsTheEntryPointWithNoHtml()
        {
            // The if tag is never closed, so the template fails to parse.
            Assert.That(Rendern("<p>{% if Vorgang.Titel %}offen</p>", out string html), Is.EqualTo(1));
            Assert.That(html, Is.Empty);
        }
    }
}
