/*
 * Reads characteristic values together with their characteristic's name and their text in the
 * default language, and writes an article's characteristics through Artikel. Both searches and the
 * key lookup append their WHERE and ORDER BY to one shared SELECT and map rows through Lies, so
 * each row becomes a Merkmale.ArtikelMerkmal with MerkmalName filled in. Reading and replacing an
 * article's values go through Artikel.Laden, and an unknown article key yields an empty list or no
 * write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using prireTec.classes.Models.Merkmale;

namespace prireTec.classes.Models.Artikeldetails.ArtikelMerkmal
{
    /// <summary>
    /// Liest die Merkmalwerte aus tMerkmalWert mit dem Namen ihres Merkmals (tMerkmal.cName) und ihrem Wert in der
    /// Standardsprache (tMerkmalWertSprache.cWert); die Merkmale eines Artikels schreibt <see cref="Artikel"/>.
    /// </summary>
    public class ArtikelMerkmalRepository : IArtikelMerkmalRepository
    {
        /// <summary>
        /// The LEFT JOIN keeps values that have no text in the default language, and ISNULL turns
        /// their missing text into ''. The trailing space lets callers append WHERE directly.
        /// </summary>
        private const string SelectMerkmalWerte =
            "SELECT tMerkmal.kMerkmal, ISNULL(tMerkmal.cName, '') AS cName, tMerkmalWert.kMerkmalWert, ISNULL(tMerkmalWertSprache.cWert, '') AS cWert " +
            "FROM dbo.tMerkmalWert JOIN dbo.tMerkmal ON tMerkmal.kMerkmal = tMerkmalWert.kMerkmal " +
            "LEFT JOIN dbo.tMerkmalWertSprache ON tMerkmalWertSprache.kMerkmalWert = tMerkmalWert.kMerkmalWert " +
            "AND tMerkmalWertSprache.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) ";

        public IList<Merkmale.ArtikelMerkmal> SucheMerkmalWerte(string cSuchbegriff, string cGruppe = null)
        {
            // A null or blank search term becomes "%%", and " Farbe " becomes "%Farbe%", matching
            // the term anywhere in the name or the value.
            var cSuche = new pelriTix("@cSuche", "%" + (cSuchbegriff ?? string.Empty).Trim() + "%");
            if (string.IsNullOrEmpty(cGruppe))
                return Lies(SelectMerkmalWerte + "WHERE tMerkmal.cName LIKE @cSuche OR tMerkmalWertSprache.cWert LIKE @cSuche ORDER BY tMerkmal.cName, cWert", cSuche);
            // The parentheses make the group filter apply to both LIKE conditions. The subquery
            // keeps only characteristics in a group whose name equals cGruppe exactly.
            return Lies(SelectMerkmalWerte + "WHERE (tMerkmal.cName LIKE @cSuche OR tMerkmalWertSprache.cWert LIKE @cSuche) AND tMerkmal.kMerkmal IN "
                + "(SELECT gm.kMerkmal FROM dbo.tMerkmalGruppeMerkmal gm JOIN dbo.tMerkmalGruppe g ON g.kMerkmalGruppe = gm.kMerkmalGruppe WHERE g.cName = @cGruppe) "
                + "ORDER BY tMerkmal.cName, cWert", cSuche, new pelriTix("@cGruppe", cGruppe));
        }

        /// <summary>
        /// Builds a new MerkmalGruppenRepository on each call and casts its groups to
        /// IMerkmalGruppe.
        /// </summary>
        public IList<IMerkmalGruppe> GetMerkmalGruppen() => new MerkmalGruppen.MerkmalGruppenRepository().GetMerkmalGruppen().Cast<IMerkmalGruppe>().ToList();

        public IList<Merkmale.ArtikelMerkmal> FindMerkmalWerte(IEnumerable<int> kMerkmalWerte)
        {
            // Creates one numbered parameter per distinct key. For example, keys 5, 5, 9 give
            // @kMerkmalWert0 = 5 and @kMerkmalWert1 = 9, which become "IN (@kMerkmalWert0,
            // @kMerkmalWert1)".
            pelriTix[] aParameter = kMerkmalWerte.Distinct().Select((k, i) => new pelriTix("@kMerkmalWert" + i, k)).ToArray();
            // With no keys the query is skipped, since "IN ()" is not valid SQL.
            if (aParameter.Length == 0)
                return new List<Merkmale.ArtikelMerkmal>();
            return Lies(SelectMerkmalWerte + "WHERE tMerkmalWert.kMerkmalWert IN (" + string.Join(", ", aParameter.Select(p => p.Name)) + ") ORDER BY tMerkmal.cName, cWert",
                aParameter);
        }

        public IList<int> GetMerkmalWerteVonArtikel(int kArtikel)
        {
            Artikel oArtikel = Artikel.Laden(kArtikel);
            // Returns the MerkmalWert.Pk of every characteristic already assigned to the loaded
            // article.
            return oArtikel == null ? new List<int>() : oArtikel.ArtikelMerkmale.Select(m => m.MerkmalWert.Pk).ToList();
        }

        public void SpeichereArtikelMerkmale(int kArtikel, IEnumerable<IArtikelMerkmal> merkmale)
        {
            Artikel oArtikel = Artikel.Laden(kArtikel);
            if (oArtikel == null)
                return;
            // Clearing first makes the given list replace the old assignments entirely. Duplicates
            // in merkmale are added as given, and nothing is written until Save.
            oArtikel.ArtikelMerkmale.Clear();
            foreach (IArtikelMerkmal oMerkmal in merkmale)
                oArtikel.ArtikelMerkmale.Add(oMerkmal);
            oArtikel.Save();
        }

        private static IList<Merkmale.ArtikelMerkmal> Lies(string cSQL, params pelriTix[] aParameter)
        {
            // Columns are read by name, and ISNULL in the query keeps cName and cWert from being
            // null.
            return DB.getDataRows(cSQL, aParameter).Rows.Cast<DataRow>()
                .Select(oZeile => new Merkmale.ArtikelMerkmal(Convert.ToInt32(oZeile["kMerkmal"], CultureInfo.InvariantCulture),
                    Convert.ToInt32(oZeile["kMerkmalWert"], CultureInfo.InvariantCulture), Convert.ToString(oZeile["cWert"], CultureInfo.InvariantCulture))
                { MerkmalName = Convert.ToString(oZeile["cName"], CultureInfo.InvariantCulture) })
                .ToList();
        }
    }
}
