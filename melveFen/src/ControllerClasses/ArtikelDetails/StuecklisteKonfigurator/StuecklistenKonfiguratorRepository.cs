/*
 * Loads, in one query against tArtikel, the flags that decide whether each given article may be
 * used as a Stueckliste child. The IN list gets one parameter per key. One extra parameter carries
 * the currently opened article, so each row can report whether it is that article. Rows are read
 * as StuecklistenValidationInfoEntity and returned as IStuecklistenValidationInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Extensions;
using prireTec;
using CYLATRO.Database;
using DbConnectionManager = CYLATRO.Database.DbConnectionManager;

namespace melveFen.ControllerClasses.ArtikelDetails.StuecklisteKonfigurator
{
    internal sealed class StuecklistenKonfiguratorRepository
    {
        public IList<IStuecklistenValidationInfo> GetStuecklistenValidationInfosFor(ArtikelKey currentArtikelKey, IList<ArtikelKey> artikelKeys)
        {
            // Returning early means no query with an empty IN list, which T-SQL rejects, is ever
            // built, and no connection is opened for an empty input.
            if (artikelKeys.IsEmpty())
            {
                return new List<IStuecklistenValidationInfo>();
            }

            using (var con = new DatabaseConnection(DbConnectionManager.Current.GetDbConnection(), autoClose: true))
            {
                con.Open();

                var typeParameter = new pelriTix("kArtikelTyp", currentArtikelKey.kArtikel);
                var parameters = DB
                    .CreateAnonymousParameters("artikel", artikelKeys.Select(artikelKey => artikelKey.kArtikel))
                    .Select(parameter => parameter.oParameter)
                    .ToList();

                // The array passed to the query holds the current-article parameter first, then
                // one parameter per key; with two keys it holds three parameters.
                var parameterList = new List<IDbDataParameter>(capacity: 1 + parameters.Count)
                {
                    typeParameter.oParameter
                };

                parameterList.AddRange(parameters);

                var dbParameters = parameterList.ToArray();

                // Only parameter names are formatted into the SQL text, while the key values
                // travel as parameters. ISNULL with '0' makes a NULL column count as not set, so a
                // NULL cAktiv is reported as inactive.
                string query = string.Format(@"
                    SELECT
                        kArtikel AS ArtikelKey,
                        cArtNr AS Artikelnummer,
                        IIF(ISNULL(cStuecklisteKomplett, '0') = '1', 1, 0) AS IsStuecklistenvater,
                        IIF(ISNULL(cVarkombi, '0') = '1', 1, 0) AS IsVarkombivater,
                        IIF(kArtikel = @kArtikelTyp, 1, 0) AS IsCurrentArtikel,
                        IIF(ISNULL(cAktiv, '0') = '0', 1, 0) AS IsInaktiv,
                        IIF(nIstKonfigArtikel = 1, 1, 0) AS IsKonfigurationsartikel,
                        IIF (ISNULL(nTeilbar, '0') = '1', 1, 0) AS IsTeilbar
                    FROM
                        tArtikel
                    WHERE
                        kArtikel IN ({0})",
                    string.Join(", ", parameters.Select(parameter => parameter.ParameterName)));

                return con
                    .Query<StuecklistenValidationInfoEntity>(query, parameters: dbParameters)
                    .Cast<IStuecklistenValidationInfo>()
                    .ToList();
            }
        }
    }
}
