/*
 * Reads an article's variations and their values, the child articles of its variation combinations
 * and the values of a single combination with SQL against the database, and deletes articles
 * through the article delete service. Names come from the language rows of the standard language;
 * where no such row exists, the name is an empty string. Value rows become objects in one shared
 * helper, so all three readers handle a missing surcharge or weight difference the same way. The
 * previews are yielded lazily, so their query runs only once the caller starts enumerating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel;
using CYLATRO.Wawi.UserManagement.Contracts;
using prireTec;
using prireTec.classes;
using prireTec.classes.Models.Artikeldetails;
using prireTec.classes.Models.Artikeldetails.Variationen;

namespace melveFen.Models.MVCModels.VariationsKombinationen
{
    /// <summary>
    /// Die Variationen eines Artikels (tEigenschaft, teigenschaftwert mit ihren Namen in der Standardsprache), die
    /// Kindartikel seiner Variationskombinationen (tArtikel.kVaterArtikel, tEigenschaftKombiWert); gelöscht werden sie über
    /// den <see cref="IArtikelDeleteService"/>.
    /// </summary>
    internal class ArtikelVariationenRepository : IArtikelVariationenRepository
    {
        /// <summary>
        /// An SQL subquery that is pasted into the joins; if no language is marked standard it
        /// yields NULL, no language row matches, and ISNULL turns the name into ''.
        /// </summary>
        private const string StandardSprache = "(SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1)";

        private readonly IArtikelDeleteService _artikelDeleteService;
        private readonly IUserAccountService _userAccountService;

        internal ArtikelVariationenRepository(IArtikelDeleteService artikelDeleteService, IUserAccountService userAccountService)
        {
            _artikelDeleteService = artikelDeleteService;
            _userAccountService = userAccountService;
        }

        /// <summary>
        /// Uses two queries: first the variations in nSort order, then every value of the article's
        /// variations, each attached to its variation by kEigenschaft.
        /// </summary>
        public IList<IArtikelVariation> GetVariationen(int kArtikel)
        {
            var variationen = new List<IArtikelVariation>();
            foreach (DataRow zeile in DB.getDataRows(
                "SELECT tEigenschaft.kEigenschaft, ISNULL(tEigenschaftSprache.cName, '') AS cName FROM dbo.tEigenschaft " +
                "LEFT JOIN dbo.tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = tEigenschaft.kEigenschaft AND tEigenschaftSprache.kSprache = " + StandardSprache + " " +
                "WHERE tEigenschaft.kArtikel = @kArtikel ORDER BY tEigenschaft.nSort, tEigenschaft.kEigenschaft",
                new pelriTix("@kArtikel", kArtikel)).Rows)
            {
                variationen.Add(new ArtikelVariation(Convert.ToInt32(zeile["kEigenschaft"]), Convert.ToString(zeile["cName"])));
            }
            // The values come in value nSort order across all variations, so each variation's list
            // ends up in its own nSort order.
            foreach (DataRow zeile in DB.getDataRows(
                "SELECT teigenschaftwert.kEigenschaftWert, teigenschaftwert.kEigenschaft, teigenschaftwert.fAufpreisNetto, teigenschaftwert.fGewichtDiff, " +
                "ISNULL(tEigenschaftWertSprache.cName, '') AS cName FROM dbo.teigenschaftwert " +
                "JOIN dbo.tEigenschaft ON tEigenschaft.kEigenschaft = teigenschaftwert.kEigenschaft " +
                "LEFT JOIN dbo.tEigenschaftWertSprache ON tEigenschaftWertSprache.kEigenschaftWert = teigenschaftwert.kEigenschaftWert AND tEigenschaftWertSprache.kSprache = " + StandardSprache + " " +
                "WHERE tEigenschaft.kArtikel = @kArtikel ORDER BY teigenschaftwert.nSort, teigenschaftwert.kEigenschaftWert",
                new pelriTix("@kArtikel", kArtikel)).Rows)
            {
                // A value whose variation is not in the first result is dropped rather than
                // attached.
                IArtikelVariation variation = variationen.FirstOrDefault(v => v.Pk == Convert.ToInt32(zeile["kEigenschaft"]));
                variation?.Werte.Add(Wert(zeile, variation));
            }
            return variationen;
        }

        /// <summary>
        /// As an iterator it runs nothing until enumeration starts, and it reports progress after
        /// each yielded child.
        /// </summary>
        public IEnumerable<IVariationsKombinationPreview> GetVariationsKombinationPreviews(int kArtikel, Action<double> progress)
        {
            // Children are the articles whose kVaterArtikel is this article; a child without a
            // combination gets kEigenschaftKombi 0.
            DataTable kinder = DB.getDataRows(
                "SELECT tArtikel.kArtikel, tArtikel.cArtNr, ISNULL(tArtikelBeschreibung.cName, '') AS cName, ISNULL(tArtikel.cBarcode, '') AS cBarcode, " +
                "ISNULL(tArtikel.fVKNetto, 0) AS fVKNetto, ISNULL(tArtikel.fArtGewicht, 0) AS fArtGewicht, ISNULL(tArtikel.kEigenschaftKombi, 0) AS kEigenschaftKombi, " +
                "ISNULL(tArtikel.kSteuerklasse, 0) AS kSteuerklasse, ISNULL(tlagerbestand.fLagerbestand, 0) AS fLagerbestand FROM dbo.tArtikel " +
                "LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kPlattform = 1 AND tArtikelBeschreibung.kSprache = " + StandardSprache + " " +
                "LEFT JOIN dbo.tlagerbestand ON tlagerbestand.kArtikel = tArtikel.kArtikel " +
                "WHERE tArtikel.kVaterArtikel = @kArtikel ORDER BY tArtikel.cArtNr",
                new pelriTix("@kArtikel", kArtikel));
            var steuer = new Steuer();
            // Caches the tax rate for each tax class, so gibSteuersatz runs once per distinct
            // class rather than once per child.
            var steuersaetze = new Dictionary<int, decimal>();
            int i = 0;
            foreach (DataRow zeile in kinder.Rows)
            {
                int kSteuerklasse = Convert.ToInt32(zeile["kSteuerklasse"]);
                if (!steuersaetze.ContainsKey(kSteuerklasse))
                    steuersaetze[kSteuerklasse] = steuer.gibSteuersatz(kSteuerklasse);
                yield return new VariationsKombinationPreview(Convert.ToInt32(zeile["kArtikel"]), Convert.ToInt32(zeile["kEigenschaftKombi"]), steuersaetze[kSteuerklasse],
                    Convert.ToDouble(zeile["fLagerbestand"], CultureInfo.InvariantCulture))
                {
                    Artikelnummer = Convert.ToString(zeile["cArtNr"]),
                    Name = Convert.ToString(zeile["cName"]),
                    EAN = Convert.ToString(zeile["cBarcode"]),
                    VkNetto = Convert.ToDouble(zeile["fVKNetto"], CultureInfo.InvariantCulture),
                    ArtikelGewicht = Convert.ToDouble(zeile["fArtGewicht"], CultureInfo.InvariantCulture),
                };
                // Runs only when the consumer asks for the next item; with 4 children it reports
                // 25, 50, 75 and 100. With no rows the loop body never runs, so there is no
                // division by zero.
                progress(++i * 100d / kinder.Rows.Count);
            }
        }

        /// <summary>
        /// The artikel argument takes no part in the query; the values come from
        /// tEigenschaftKombiWert alone.
        /// </summary>
        public IVariationsKombinationDefinition GetArtikelVariationsKombination(IArtikel artikel, int eigenschaftKombiPk)
        {
            var werte = new List<IArtikelVariationWert>();
            foreach (DataRow zeile in DB.getDataRows(
                "SELECT tEigenschaftKombiWert.kEigenschaft, ISNULL(tEigenschaftSprache.cName, '') AS cEigenschaft, teigenschaftwert.kEigenschaftWert, " +
                "teigenschaftwert.fAufpreisNetto, teigenschaftwert.fGewichtDiff, ISNULL(tEigenschaftWertSprache.cName, '') AS cName FROM dbo.tEigenschaftKombiWert " +
                "JOIN dbo.teigenschaftwert ON teigenschaftwert.kEigenschaftWert = tEigenschaftKombiWert.kEigenschaftWert " +
                "LEFT JOIN dbo.tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = tEigenschaftKombiWert.kEigenschaft AND tEigenschaftSprache.kSprache = " + StandardSprache + " " +
                "LEFT JOIN dbo.tEigenschaftWertSprache ON tEigenschaftWertSprache.kEigenschaftWert = teigenschaftwert.kEigenschaftWert AND tEigenschaftWertSprache.kSprache = " + StandardSprache + " " +
                "WHERE tEigenschaftKombiWert.kEigenschaftKombi = @kEigenschaftKombi",
                new pelriTix("@kEigenschaftKombi", eigenschaftKombiPk)).Rows)
            {
                // Each value gets its own variation object, built from the row's kEigenschaft and
                // variation name.
                werte.Add(Wert(zeile, new ArtikelVariation(Convert.ToInt32(zeile["kEigenschaft"]), Convert.ToString(zeile["cEigenschaft"]))));
            }
            return new VariationsKombinationDefinition(eigenschaftKombiPk, werte);
        }

        public IVariationsKombinationDefinition CreateVariationsKombinationDefinition(IList<IArtikelVariationWert> werte)
        {
            // Key 0 marks a combination that has no stored tEigenschaftKombi yet.
            return new VariationsKombinationDefinition(0, werte);
        }

        /// <summary>
        /// Returns true only if the service accepted every requested key and every deletion result
        /// reports success.
        /// </summary>
        public bool DeleteItems(List<int> artikelKeys, Action<double, string> progressAction)
        {
            // The keys become a set, so duplicates collapse; the service returns the articles it
            // will delete, each with its article number, and each gets default options.
            List<ArtikelDeleteOptions> optionen = _artikelDeleteService.GetArtikelToDeleteWithArtikelnummer(artikelKeys.Select(kArtikel => new ArtikelKey(kArtikel)).ToHashSet())
                .Select(artikel => ArtikelDeleteOptions.Default(artikel.ArtikelKey, artikel.Artikelnummer))
                .ToList();
            // Deletes in the name of the currently logged-in user.
            var ergebnisse = _artikelDeleteService.DeleteArtikel(optionen, _userAccountService.CurrentUser.BenutzerKey);
            // Progress is reported once, at 100 with an empty text, only after the whole deletion
            // has returned.
            progressAction?.Invoke(100, string.Empty);
            // With keys [5, 7] and only article 5 returned by the service, the count is 1, not 2,
            // and the result is false; a key listed twice also makes the counts differ.
            return optionen.Count == artikelKeys.Count && ergebnisse.Values.All(results => results.All(result => result.Success));
        }

        /// <summary>
        /// Builds one value from a row that has kEigenschaftWert, fAufpreisNetto, fGewichtDiff and
        /// cName; a NULL surcharge or weight difference becomes 0.
        /// </summary>
        private static IArtikelVariationWert Wert(DataRow zeile, IArtikelVariation variation)
        {
            var wert = new ArtikelVariationWert(Convert.ToInt32(zeile["kEigenschaftWert"]), variation,
                zeile["fAufpreisNetto"] is DBNull ? 0 : Convert.ToDouble(zeile["fAufpreisNetto"], CultureInfo.InvariantCulture),
                zeile["fGewichtDiff"] is DBNull ? 0 : Convert.ToDouble(zeile["fGewichtDiff"], CultureInfo.InvariantCulture));
            // The single designation carries the standard-language name read by the query.
            wert.Bezeichnungen.Add(new ArtikelVariationWertBezeichnung(Convert.ToString(zeile["cName"])));
            return wert;
        }
    }
}
