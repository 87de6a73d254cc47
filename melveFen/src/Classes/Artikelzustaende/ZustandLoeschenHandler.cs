/*
 * Clears an article condition out of use by moving everything that carries it onto a target
 * condition. Execute caches all conditions, creates any missing target-condition articles, and
 * builds an old-to-new article map in SQL. It then rebooks each old article's stock through a
 * stored procedure, deletes the old condition articles through the delete service, and writes one
 * history entry per deleted article. Return positions are switched to the new condition only when
 * that whole chain reports success. The cached condition list must be loaded before GetZustand is
 * used, which Execute does first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using CYLATRO;
using CYLATRO.Data.Contracts.Keys;
using melveFen.ControllerClasses.ArtikelDetails.StuecklisteKonfigurator;
using CYLATRO.Database;
using CYLATRO.Database.Annotations;
using CYLATRO.Entities;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using melveFen.Classes.Retouren.Services;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using melveFen.Forms.Retouren.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using Microsoft.Data.SqlClient;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel;
using CYLATRO.Wawi.UserManagement.Contracts;
using StoredProcedures = CYLATRO.Entities.StoredProcedures;

namespace melveFen.Classes.Artikelzustaende
{
    internal class ZustandLoeschenHandler
    {
        /// <summary>
        /// Source and target condition keys, fixed for the lifetime of this handler instance.
        /// </summary>
        private readonly ArtikelZustandLoeschenHandlerParameter _zuLoeschenderZustand;
        /// <summary>
        /// Filled by Execute from all stored conditions; GetZustand reads from it, so it is null
        /// until Execute has run.
        /// </summary>
        private IReadOnlyCollection<cylatroZustand> _verfuegbareZustaende;

        public ZustandLoeschenHandler(ArtikelZustandLoeschenHandlerParameter zuLoeschenderZustand)
        {
            _zuLoeschenderZustand = zuLoeschenderZustand;
        }

        public bool Execute()
        {
            // Reloaded on every call so the display name looked up later reflects the conditions
            // as they are now.
            _verfuegbareZustaende = new List<cylatroZustand>(cylatroZustandList.FindAll());

            // Return items are only switched when every stock move and every delete succeeded;
            // otherwise they keep the old condition. Execute returns the same outcome.
            bool success = BestaendeAllerArtikelDesZustandsUmbuchen(_zuLoeschenderZustand);
            if (success)
            {
                cylatroRmretoureposList.SetNewZustandForRetourePositionen(_zuLoeschenderZustand.IdAktuellerZustand.kZustand, _zuLoeschenderZustand.IdNeuerZustand.kZustand);
            }

            return success;
        }

        /// <summary>
        /// Gives each article sitting in the old condition a counterpart in the new condition
        /// before the mapping query runs, so the non-default mapping can find a target. Skipped for
        /// the default condition, where stock goes to the main article instead.
        /// </summary>
        private void EnsureZustandsartikelExist(ZustandKey bisherigerZustand, ZustandKey neuerZustand)
        {
            if (neuerZustand != ZustandKey.Default)
            {
                foreach (var uebrigerArtikel in GetIncompleteArtikel(bisherigerZustand, neuerZustand))
                {
                    ArtikelZustandService.Instance.GetOrCreateNewArticleForState(uebrigerArtikel, neuerZustand);
                }
            }
        }

        /// <summary>
        /// Returns the distinct keys of tArtikel rows whose kArtikel has a row in the old condition
        /// and no row in the new one; the hash set drops any duplicate keys.
        /// </summary>
        private ISet<ArtikelKey> GetIncompleteArtikel(ZustandKey alterZustand, ZustandKey neuerZustand)
        {
            using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                const string SQL_FIND_INCOMPLETE_ARTIKEL = @"
SELECT tArtikel.kArtikel
FROM dbo.tArtikel
WHERE EXISTS (
    SELECT *
	FROM dbo.tArtikel tArtikelExists
	WHERE tArtikelExists.kArtikel = tArtikel.kArtikel
	AND tArtikelExists.kZustand = @kZustandAlt
)
AND NOT EXISTS (
    SELECT *
	FROM dbo.tArtikel tArtikelNotExists
	WHERE tArtikelNotExists.kArtikel = tArtikel.kArtikel
	AND tArtikelNotExists.kZustand = @kZustandNeu
)";

                return dbConnection
                       .Query<jallaZaBase>(
                            SQL_FIND_INCOMPLETE_ARTIKEL,
                            new SqlParameter("kZustandAlt", alterZustand.kZustand),
                            new SqlParameter("kZustandNeu", neuerZustand.kZustand)
                        )
                       .Select(x => new ArtikelKey(x.kArtikel))
                       .ToHashSet();
            }
        }

        private bool BestaendeAllerArtikelDesZustandsUmbuchen(ArtikelZustandLoeschenHandlerParameter parameter)
        {
            // Must run before GetArtikelMap, because the mapping subquery only looks up target
            // articles that already exist.
            EnsureZustandsartikelExist(parameter.IdAktuellerZustand, parameter.IdNeuerZustand);

            Dictionary<ArtikelKey, ArtikelKey> artikelZustaende = GetArtikelMap(parameter.IdAktuellerZustand, parameter.IdNeuerZustand);

            // No article in the old condition means there is nothing to move or delete, and that
            // counts as success.
            if (artikelZustaende.IsEmpty())
            {
                return true;
            }

            // Display name of the condition being removed, put into the history text of each stock
            // move.
            string zNbezeichnung = GetZustand(parameter.IdAktuellerZustand).DisplayValue;
            bool success = ZustaendeFuerArtikelUmlegen(artikelZustaende, zNbezeichnung);
            if (!success)
            {
                return false;
            }

            // Loaded before deleting, so the article numbers for the history entries are still
            // available afterwards.
            var artikelswithzustandToDelete = jallaZaList.FindByArtikel(artikelZustaende.Keys.Select(x => x.kArtikel));

            var geloeschteArtikelKeys = ZustandartikelLoeschen(artikelZustaende.Keys)
                                        .Select(x => x.kArtikel)
                                        .ToHashSet();

            // Keeps only the loaded records whose key the delete service reported as deleted.
            var geloeschteArtikel = artikelswithzustandToDelete
                                    .Where(x => geloeschteArtikelKeys.Contains(x.kArtikel))
                                    .ToList();

            var geloeschteArtikelDictionary = geloeschteArtikel
                                              .ToDictionary(x => new ArtikelKey(x.kArtikel), x => x.cArtNr);

            // Success only if every loaded article was also deleted; for example, 5 loaded but 4
            // deleted gives false, yet history is still written for those 4.
            success = success && geloeschteArtikel.Count.Equals(artikelswithzustandToDelete.Count);

            WriteArtikelhistorieForDeletedArtikel(geloeschteArtikelDictionary);

            return success;
        }

        /// <summary>
        /// Maps each article of the old condition (key) to the article receiving its stock (value).
        /// With the default condition the value is the main article from tArtikelZustand; otherwise
        /// it is the article in the new condition that shares the same main article. Dictionary.Add
        /// throws if one condition article appears in two rows.
        /// </summary>
        private Dictionary<ArtikelKey, ArtikelKey> GetArtikelMap(
            ZustandKey aktuellerZustand,
            ZustandKey neuerZustand
        )
        {
            var retVal = new Dictionary<ArtikelKey, ArtikelKey>();

            using (var dbConnection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                const string SQL_SELECT_ARTIKEL_MAPPING = @"
SELECT tArtikelZustand.kZustandArtikel AS BisherigerZustandArtikel, (
	SELECT tArtikel.kArtikel
	FROM dbo.tArtikel
	WHERE tArtikel.kZustand = @kZustandNeu
	AND EXISTS (
		SELECT 1
		FROM dbo.tArtikelZustand tArtikelZustandInner
		WHERE tArtikelZustandInner.kZustandArtikel = tArtikel.kArtikel
		AND tArtikelZustandInner.kHauptArtikel = tArtikelZustand.kHauptArtikel
	)
) AS ZukuenftigerZustandArtikel
FROM dbo.tArtikelZustand
WHERE EXISTS (
	SELECT 1
	FROM dbo.tArtikel
	WHERE tArtikel.kZustand = @kZustandAlt
	AND tArtikel.kArtikel = tArtikelZustand.kZustandArtikel
)";

                const string SQL_SELECT_ARTIKEL_MAPPING_DEFAULT =
                    @"
SELECT tArtikelZustand.kZustandArtikel AS BisherigerZustandArtikel, tArtikelZustand.kHauptartikel AS ZukuenftigerZustandArtikel
FROM dbo.tArtikelZustand
WHERE EXISTS (
	SELECT 1
	FROM dbo.tArtikel
	WHERE tArtikel.kZustand = @kZustandAlt
	AND tArtikel.kArtikel = tArtikelZustand.kZustandArtikel
)";

                // kZustandNeu is passed to both queries; the default query simply does not
                // reference it.
                string sql = neuerZustand == ZustandKey.Default
                    ? SQL_SELECT_ARTIKEL_MAPPING_DEFAULT
                    : SQL_SELECT_ARTIKEL_MAPPING;

                var parameters = new List<SqlParameter>
                {
                    new SqlParameter("kZustandAlt", aktuellerZustand.kZustand),
                    new SqlParameter("kZustandNeu", neuerZustand.kZustand)
                };

                foreach (var mapping in dbConnection.Query<ArtikelKeyEntity>(sql, parameters))
                {
                    retVal.Add(mapping.BisherigerZustandArtikel, mapping.ZukuenftigerZustandArtikel);
                }
            }

            return retVal;
        }

        private bool ZustaendeFuerArtikelUmlegen(Dictionary<ArtikelKey, ArtikelKey> artikelZustaende, string zustandName)
        {
            var success = true;
            // Stops at the first failed move; the articles after it keep their stock, and the
            // delete step is then skipped.
            foreach (var kvp in artikelZustaende)
            {
                success &= BestaendeAufHauptartikelUmlegen(zustandName, kvp.Key, kvp.Value);
                if (!success)
                {
                    break;
                }
            }

            return success;
        }


        /// <summary>
        /// Writes one history entry per deleted article, with the article number formatted into the
        /// resource text, the posting type set to 150 and the local time as booking date.
        /// </summary>
        private static void WriteArtikelhistorieForDeletedArtikel(Dictionary<ArtikelKey, string> geloeschteArtikel)
        {
            foreach (KeyValuePair<ArtikelKey, string> keyValuePair in geloeschteArtikel)
            {
                ArtikelKey artikelKey = keyValuePair.Key;
                string cNr = keyValuePair.Value;

                var history = new jallaZahistory();
                history.kArtikel = artikelKey.kArtikel;
                history.cKommentar = string.Format(Artikeldetails.ArtikelzustandLoeschen_ZustandsartikelLoeschen_Log, cNr);
                history.kBuchungsart = 150;
                history.dGebucht = DateTime.Now;
                history.Save();
            }
        }

        /// <summary>
        /// Returns null when the key is not among the cached conditions.
        /// </summary>
        private cylatroZustand GetZustand(ZustandKey zustandKey)
        {
            return _verfuegbareZustaende.FirstOrDefault(x => x.kZustand == zustandKey.kZustand);
        }

        /// <summary>
        /// A return value of 0 from the stored procedure counts as success; any other value stops
        /// the loop in ZustaendeFuerArtikelUmlegen. The logged-in user and a history text naming
        /// the old condition are passed along.
        /// </summary>
        private bool BestaendeAufHauptartikelUmlegen(string aktuellerZustandName, ArtikelKey bisherigerArtikel, ArtikelKey zukuenftigerArtikel)
        {
            return StoredProcedures.Artikel_spWarenbestaendeUmbuchenNachLoeschenVonZustand(
                BenutzerManager.Current.kAngemeldeterBenutzer, bisherigerArtikel.kArtikel,
                zukuenftigerArtikel.kArtikel,
                string.Format(ArtikelzustaendeResources.Artikelhistorie_Eintrag_WennLagerbestandUmgebucht, aktuellerZustandName),
                null)
                .Equals(0);
        }

        /// <summary>
        /// Deletes the given articles through the delete service with default options and returns
        /// only the keys whose results all report success. An article the service does not list as
        /// deletable is neither deleted nor returned.
        /// </summary>
        private List<ArtikelKey> ZustandartikelLoeschen(ICollection<ArtikelKey> artikelKeys)
        {
            var resolver = this.GetDependencyResolver();
            var artikelDeleteService = resolver.GetInstance<IArtikelDeleteService>();
            var userService = resolver.GetInstance<IUserAccountService>();
            var currentBenutzerKey = userService.CurrentUser.BenutzerKey;

            var artikelToDeleteData = artikelDeleteService
                                      .GetArtikelToDeleteWithArtikelnummer(artikelKeys.ToHashSet());

            // Nothing deletable: returns an empty list, which the caller then counts against the
            // loaded articles.
            if (artikelToDeleteData.IsEmpty())
            {
                return [];
            }

            var artikelDeleteOptions = artikelToDeleteData
                                      .Select(x => ArtikelDeleteOptions.Default(x.ArtikelKey, x.Artikelnummer))
                                      .ToList();

            // All over an empty result collection is true, so a key with no results counts as
            // deleted.
            return artikelDeleteService
                  .DeleteArtikel(artikelDeleteOptions, currentBenutzerKey)
                   .Where(x => x.Value.All(valid => valid.Success))
                   .Select(x => x.Key)
                   .ToList();
        }

        /// <summary>
        /// Input to the handler: the condition to remove, the condition taking its place and a
        /// label for the current condition.
        /// </summary>
        internal class ArtikelZustandLoeschenHandlerParameter
        {
            public ArtikelZustandLoeschenHandlerParameter(ZustandKey idAktuellerZustand, ZustandKey idNeuerZustand, string aktuellerZustandStandardBezeichnung)
            {
                IdAktuellerZustand = idAktuellerZustand;
                IdNeuerZustand = idNeuerZustand;
                AktuellerZustandStandardBezeichnung = aktuellerZustandStandardBezeichnung;
            }

            public ZustandKey IdAktuellerZustand { get; }

            public ZustandKey IdNeuerZustand { get; }

            public string AktuellerZustandStandardBezeichnung { get; }
        }

        /// <summary>
        /// Row shape for the mapping queries; the column names match the SQL aliases, and the
        /// converter turns each raw key into an ArtikelKey.
        /// </summary>
        private class ArtikelKeyEntity
        {
            [Column("BisherigerZustandArtikel")]
            [Converter(typeof(ArtikelKeyConverter))]
            public ArtikelKey BisherigerZustandArtikel { get; set; }

            [Column("ZukuenftigerZustandArtikel")]
            [Converter(typeof(ArtikelKeyConverter))]
            public ArtikelKey ZukuenftigerZustandArtikel { get; set; }
        }
    }
}
