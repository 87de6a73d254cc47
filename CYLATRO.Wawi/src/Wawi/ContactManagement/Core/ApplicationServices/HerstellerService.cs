/*
 * Reads all manufacturers into a HerstellerContainer, inserts new ones at once, and writes a
 * container back. Saving works through the Hersteller class: its Geaendert flag decides the
 * tHersteller update, and its SeoTexte hold just the languages read through their indexer, which
 * are then rewritten.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller;
using prireTec;

namespace CYLATRO.Wawi.ContactManagement.Core.ApplicationServices
{
    /// <summary>
    /// The manufacturers on tHersteller (name, home page, sort number) and their texts per language on
    /// tHerstellerSprache, as the manufacturers' management keeps them. In no file: written from the shop connector's
    /// manufacturer sync, which calls it.
    /// </summary>
    public class HerstellerService : IHerstellerService
    {
        public IHerstellerContainer GetHersteller()
        {
            // Rows come ordered by nSortNr, then cName; a null cName or cHomepage becomes an empty
            // string and a DBNull nSortNr becomes 0.
            DataTable oHersteller = DB.getDataRows("SELECT kHersteller, cName, cHomepage, nSortNr FROM dbo.tHersteller ORDER BY nSortNr, cName");
            return new HerstellerContainer(oHersteller.Rows.Cast<DataRow>().Select(oZeile => new Hersteller(
                Convert.ToInt32(oZeile["kHersteller"], CultureInfo.InvariantCulture),
                oZeile["cName"] as string ?? string.Empty,
                oZeile.Table.Columns.Contains("cHomepage") ? oZeile["cHomepage"] as string ?? string.Empty : string.Empty,
                oZeile.Table.Columns.Contains("nSortNr") && !(oZeile["nSortNr"] is DBNull) ? Convert.ToInt32(oZeile["nSortNr"], CultureInfo.InvariantCulture) : 0)));
        }

        public IHersteller CreateNewHersteller(string name)
        {
            // Only cName is inserted; the generated key comes back through OUTPUT
            // INSERTED.kHersteller as the scalar result.
            int kHersteller = Convert.ToInt32(DB.getScalar("INSERT INTO dbo.tHersteller (cName) OUTPUT INSERTED.kHersteller VALUES (@cName)",
                new pelriTix("@cName", name)), CultureInfo.InvariantCulture);
            // Passing true for geaendert makes the next SaveHersteller also write the empty home
            // page and sort number 0.
            return new Hersteller(kHersteller, name, string.Empty, 0, true);
        }

        public void SaveHersteller(IHerstellerContainer hersteller)
        {
            // Only Hersteller instances are written; any other IHersteller in the container is
            // skipped.
            foreach (Hersteller oHersteller in hersteller.OfType<Hersteller>())
            {
                var oSchluessel = new pelriTix("@kHersteller", oHersteller.HerstellerKey.kHersteller);
                // An unchanged manufacturer keeps its tHersteller row as is, but its texts below
                // are still written.
                if (oHersteller.Geaendert)
                {
                    DB.executeCommandSQL("UPDATE dbo.tHersteller SET cName = @cName, cHomepage = @cHomepage, nSortNr = @nSortNr WHERE kHersteller = @kHersteller",
                        oSchluessel, new pelriTix("@cName", oHersteller.Name), new pelriTix("@cHomepage", oHersteller.HomepageUrl ?? string.Empty),
                        new pelriTix("@nSortNr", oHersteller.Sortiernummer));
                }

                // Each language read through SeoTexte is replaced by delete then insert, edited or
                // not, with null texts stored as empty strings; languages never asked for stay
                // untouched.
                foreach (var oText in oHersteller.SeoTexte.Texte)
                {
                    var oSprache = new pelriTix("@kSprache", oText.Key);
                    DB.executeCommandSQL("DELETE FROM dbo.tHerstellerSprache WHERE kHersteller = @kHersteller AND kSprache = @kSprache", oSchluessel, oSprache);
                    DB.executeCommandSQL(@"INSERT INTO dbo.tHerstellerSprache (kHersteller, kSprache, cBeschreibung, cMetaTitle, cMetaKeywords, cMetaDescription)
VALUES (@kHersteller, @kSprache, @cBeschreibung, @cMetaTitle, @cMetaKeywords, @cMetaDescription)",
                        oSchluessel, oSprache, new pelriTix("@cBeschreibung", oText.Value.Beschreibung ?? string.Empty),
                        new pelriTix("@cMetaTitle", oText.Value.Metatitel ?? string.Empty), new pelriTix("@cMetaKeywords", oText.Value.Metakeywords ?? string.Empty),
                        new pelriTix("@cMetaDescription", oText.Value.Metabeschreibung ?? string.Empty));
                }
            }
        }
    }
}
