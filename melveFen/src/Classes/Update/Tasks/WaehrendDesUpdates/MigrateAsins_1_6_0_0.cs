/*
 * Moves ASINs from each article's cASIN text into the tArtikelAsin table, with one row per article
 * and ASIN. The text is split on separators, overlong pieces are cut into 30-character chunks, and
 * duplicates within an article are dropped, ignoring case. Inside one batch, the rows go through a
 * temporary table and are inserted only where the pair is not yet stored. Then, for articles with
 * more than one ASIN, tArtikel.cAsin is filled from tArtikelAsin where it is empty. The two entity
 * classes describe the row shapes of the temporary tables.
 */
using System;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using CYLATRO.Database.Entities;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using CYLATRO.Database.QueryTools;

namespace melveFen.Classes.Update.Tasks.WaehrendDesUpdates
{
    public sealed class MigrateAsins_1_6_0_0 : IInlineUpdateTask
    {
        public int Sort => 0;

        public Version Version => new Version(1, 6, 0, 0);

        public void Run()
        {
            var articlesWithAsin = jallaZaList.FindAllWithAsin();

            // With no such articles, no connection or batch is opened.
            if (articlesWithAsin.IsEmpty())
            {
                return;
            }

            var entities = new List<ArtikelAsinEntity>();

            foreach (var item in articlesWithAsin)
            {
                var values = item.cASIN.Split(asinSeparators, StringSplitOptions.RemoveEmptyEntries);

                foreach (var value in values)
                {
                    // A piece longer than AsinLength is treated as several ASINs written without a
                    // separator and is cut into chunks.
                    if (value.Length > AsinLength)
                    {
                        var asinsFromCases =
                            ChunkString(value, AsinLength)
                            .Select(actualAsinToUse => new ArtikelAsinEntity()
                            {
                                Asin = actualAsinToUse,
                                ArtikelKey = item.kArtikel
                            })
                            .ToList();

                        foreach (var e in asinsFromCases)
                        {
                            if (!ExistsInList(entities, e)) entities.Add(e);
                        }
                    }
                    else
                    {
                        var entity = new ArtikelAsinEntity
                        {
                            Asin = value,
                            ArtikelKey = item.kArtikel
                        };

                        if (!ExistsInList(entities, entity)) entities.Add(entity);
                    }
                }
            }

            using (var dbConnection = new DatabaseConnection())
            using (var transaction = dbConnection.BeginBatch())
            {
                var tableName = SqlTempTableCreator.CreateTemporarySqlTable(transaction, entities);

                // The inner join drops keys that have no tArtikel row. The left join with the null
                // test keeps only pairs not already in tArtikelAsin, so running this again on the
                // same data inserts nothing new.
                transaction.ExecuteNonQuery(
                    commandText: $@"
                            insert into tArtikelAsin(kArtikel, cAsin)
                            select s.kArtikel,
                            s.cAsin
                            from tArtikel a
                            inner join {tableName} s on a.kArtikel = s.kArtikel
                            left join tArtikelAsin aa on s.kArtikel = aa.kArtikel
                                and s.cAsin = aa.cAsin
                            where aa.kArtikelAsin is null;",
                    null,
                    default,
                    7200);

                // Only articles that contributed more than one ASIN are selected. They are
                // processed in sets of 1500, each set through its own temporary table.
                foreach (var chunk in entities
                    .GroupBy(entity => entity.ArtikelKey)
                    .Where(group => group.Count() > 1)
                    .Select(group => new ArtikelEntity(group.Key, string.Empty))
                    .DistinctBy(entity => entity.ArtikelKey)
                    .InSetsOf(1500))
                {
                    var chunkTableName = SqlTempTableCreator.CreateTemporarySqlTable(transaction, chunk);

                    // For each listed article whose cAsin is null, cAsin is set to one ASIN read
                    // from tArtikelAsin by select top 1 without any ordering.
                    transaction.ExecuteNonQuery(
                        commandText: $@"
                        WITH T AS
                        (
                            SELECT kArtikel, (
                                select top 1 cAsin
                                from tArtikelAsin s
                                where s.kArtikel = t.kArtikel
                            ) as bar
                            FROM tArtikel t 
                            inner join {chunkTableName} li on t.kArtikel = li.kArtikel
                        )
                        UPDATE T WITH(TABLOCK) SET cAsin = bar WHERE cAsin IS NULL;",
                        null,
                        default,
                        7200);
                }
            }
        }

        private static List<string> ChunkString(string value, int chunkLength)
        {
            var res = new List<string>();

            // Rounds up: a 65-character value with chunkLength 30 gives 2 + 1 = 3 chunks of 30, 30
            // and 5 characters.
            var chunks = (int)(value.Length / chunkLength + (value.Length % chunkLength > 0 ? 1 : 0));

            Enumerable.Range(0, chunks)
                .ToList()
                .ForEach(delegate (int i)
                {
                    // Skips i chunks, takes up to chunkLength characters and joins them back into
                    // a string.
                    res.Add(Enumerable.Aggregate(Enumerable.Select(Enumerable.Take(Enumerable.Skip(value, i * chunkLength), chunkLength), (z) => "" + z), (a, b) => a + b));
                });

            return res;
        }

        private static readonly char[] asinSeparators = { ',', ';', '|', '~', '\t' };
        private const int AsinLength = 30;

        private static bool ExistsInList(List<ArtikelAsinEntity> entities, ArtikelAsinEntity entity)
        {
            // Matches on the same article key and the same ASIN ignoring case, so ab12 and AB12
            // for one article count as one entry, and the first spelling seen is kept.
            var exists = entities.Any(x => x.ArtikelKey == entity.ArtikelKey && x.Asin.Equals(entity.Asin, StringComparison.InvariantCultureIgnoreCase));

            return exists;
        }
    }

    /// <summary>
    /// Row shape of the temporary table used for the insert into tArtikelAsin.
    /// </summary>
    [Table("tArtikelAsin", Schema = "Artikel")]
    public sealed class ArtikelAsinEntity : EntityBase
    {
        [Column("kArtikel")]
        public int ArtikelKey { get; set; }

        [Column("cAsin")]
        public string Asin { get; set; }
    }

    /// <summary>
    /// Row shape carrying only article keys for the update step; Run passes an empty ASIN.
    /// </summary>
    [Table("tArtikel", Schema = "dbo")]
    public sealed class ArtikelEntity : EntityBase
    {
        public ArtikelEntity(int artikelKey, string asin)
        {
            ArtikelKey = artikelKey;
            Asin = asin;
        }

        [Column("kArtikel")]
        [Key]
        public int ArtikelKey { get; set; }

        [Column("cASIN")]
        public string Asin { get; set; }
    }
}
