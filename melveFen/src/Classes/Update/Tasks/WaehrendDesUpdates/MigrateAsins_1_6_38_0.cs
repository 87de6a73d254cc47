/*
 * Moves ASIN values from the single text column dbo.tArtikel.cASIN into the mapping table
 * Artikel.tArtikelAsin as an inline update task. Run first builds the list of mappings in memory.
 * It splits each stored value on the delimiters, cuts values over 30 characters into 30-character
 * pieces, and drops repeated pairs of article key and ASIN, ignoring case. It then merges that
 * list into the mapping table through a temporary table. Finally it clears cASIN for each article
 * that ended up with more than one mapping, with all statements on one database batch.
 */
using CYLATRO.Database;
using melveFen.Classes.Update.Interface;
using prireTec.classes.solsaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Threading;
using CYLATRO.Database.Entities;
using CYLATRO.Database.QueryTools;
using CYLATRO.Shared.Extensions;

namespace melveFen.Classes.Update.Tasks.WaehrendDesUpdates
{
    public sealed class MigrateAsins_1_6_38_0 : IInlineUpdateTask
    {
        /// <summary>
        /// Row shape for Artikel.tArtikelAsin. Run builds one per article and ASIN and passes the
        /// list to SqlTempTableCreator as the source of the first MERGE.
        /// </summary>
        [Table("tArtikelAsin", Schema = "Artikel")]
        public sealed class MigrateAsins_1_6_38_0_ArtikelAsinEntity : EntityBase
        {
            [Column("kArtikel")]
            public int ArtikelKey { get; set; }
            [Column("cAsin")]
            public string Asin { get; set; }
        }

        /// <summary>
        /// Row shape for dbo.tArtikel with only the key and the ASIN column. Run fills it with an
        /// empty ASIN to feed the temporary table of the second MERGE.
        /// </summary>
        [Table("tArtikel", Schema = "dbo")]
        public sealed class MigrateAsins_1_6_38_0_ArtikelEntity : EntityBase
        {
            public MigrateAsins_1_6_38_0_ArtikelEntity(int artikelKey, string asin)
            {
                ArtikelKey = artikelKey;
                Asin = asin;
            }
            [Key]
            [Column("kArtikel")]
            public int ArtikelKey { get; set; }
            [Column("cASIN")]
            public string Asin { get; set; }
        }

        /// <summary>
        /// Separators between several ASINs stored in one cASIN value. The split in Run drops empty
        /// pieces between adjacent separators.
        /// </summary>
        private static readonly char[] AsinValueDelimiters = new []{ ',', ';', '|', '~', '\t' };
        /// <summary>
        /// Longest ASIN kept as a single mapping; SplitInChunks cuts longer pieces into chunks of
        /// this length.
        /// </summary>
        private static readonly int AsinMaxLength = 30;

        /// <summary>
        /// Cuts value into consecutive pieces of chunkLength characters, with the last one holding
        /// the remainder. Run only calls it for values longer than AsinMaxLength, so value is never
        /// empty there.
        /// </summary>
        private static List<string> SplitInChunks(string value, int chunkLength)
        {
            List<string> res = new List<string>();
            // Ceiling of length divided by chunkLength. For 65 characters and 30 that is 2 plus 1
            // for the 5 leftover characters, giving pieces of 30, 30 and 5.
            int tokenCount = (int)(value.Length / (double)chunkLength) + (value.Length % chunkLength > 0 ? 1 : 0);
            Enumerable.Range(0, tokenCount).ToList()
                .ForEach(f => res.Add(Enumerable.Skip(value, f * chunkLength).Take(chunkLength).Select(z => z.ToString()).Aggregate((a, b) => a + b)));
            return res;
        }

        public int Sort => 0;
        public Version Version => new Version(1, 6, 38, 0);

        /// <summary>
        /// Linear search over the mappings collected so far, matching the article key exactly and
        /// the ASIN ignoring case, so "abc" and "ABC" for one article count as one mapping.
        /// </summary>
        private static bool AsinMappingExist(List<MigrateAsins_1_6_38_0_ArtikelAsinEntity> existingMappings,
            MigrateAsins_1_6_38_0_ArtikelAsinEntity entity)
            => existingMappings.Any(x => x.ArtikelKey == entity.ArtikelKey 
                && x.Asin.Equals(entity.Asin, StringComparison.InvariantCultureIgnoreCase));

        public void Run()
        {
            // With no articles carrying an ASIN, the task ends before any connection is opened.
            jallaZaList items = jallaZaList.FindAllWithAsin();
            if (items.IsEmpty())
            {
                return;
            }
            List<MigrateAsins_1_6_38_0_ArtikelAsinEntity> migratedAsins = new List<MigrateAsins_1_6_38_0_ArtikelAsinEntity>();

            foreach (jallaZa item in items)
            {
                // One stored value may hold several ASINs; for example "A1;B2|C3" yields three
                // entries.
                string[] splitted = item.cASIN.Split(AsinValueDelimiters, StringSplitOptions.RemoveEmptyEntries);
                foreach (string actualAsinToUse in splitted)
                {
                    // An over-long entry becomes several mappings, one per 30-character chunk,
                    // each deduplicated like a normal entry.
                    if (actualAsinToUse.Length > AsinMaxLength)
                    {
                        foreach (MigrateAsins_1_6_38_0_ArtikelAsinEntity entity in SplitInChunks(actualAsinToUse, AsinMaxLength)
                            .Select(asin => new MigrateAsins_1_6_38_0_ArtikelAsinEntity()
                            {
                                Asin = asin,
                                ArtikelKey = item.kArtikel
                            }))
                        {
                            if (AsinMappingExist(migratedAsins, entity)) continue;
                            migratedAsins.Add(entity);
                        }
                    }
                    else
                    {
                        MigrateAsins_1_6_38_0_ArtikelAsinEntity entity = new MigrateAsins_1_6_38_0_ArtikelAsinEntity()
                        {
                            Asin = actualAsinToUse,
                            ArtikelKey = item.kArtikel
                        };
                        if (AsinMappingExist(migratedAsins, entity)) continue;
                        migratedAsins.Add(entity);
                    }
                }
            }

            // Both MERGE steps and their temporary tables share this one batch, and the mapping
            // import runs before cASIN is cleared.
            using (DatabaseConnection connection = new DatabaseConnection())
            using (IDatabaseConnection batch = connection.BeginBatch())
            {
                // Copies the collected mappings into a temporary table and returns its name, which
                // is spliced into the MERGE text below.
                string tmpAsinTableName = SqlTempTableCreator.CreateTemporarySqlTable(batch, migratedAsins);

                // Import asin table to DB
                batch.ExecuteNonQuery("MERGE   INTO [Artikel].[tArtikelAsin] tbl "
                                      + "USING      " + tmpAsinTableName + " tmp ON (tbl.kArtikel = tmp.kArtikel and tbl.cAsin = tmp.cAsin) "
                                      + "WHEN MATCHED "
                                      + "	THEN UPDATE set tbl.cAsin = tmp.cAsin "
                                      + "WHEN NOT MATCHED "
                                      + "	THEN INSERT (kArtikel, cAsin) VALUES (tmp.kArtikel, tmp.cAsin);",
                                      null, default(CancellationToken), 7200, default(DbLoggingOptions));

                // Empty ASIN column
                foreach (IEnumerable<MigrateAsins_1_6_38_0_ArtikelEntity> group in (from x in migratedAsins
                             group x by x.ArtikelKey into asinGroup
                             where asinGroup.Count() > 1
                             select new MigrateAsins_1_6_38_0_ArtikelEntity(asinGroup.Key, string.Empty))
                         .DistinctBy(entity => entity.ArtikelKey).InSetsOf(1500))
                {
                    // Only articles with more than one mapping get cASIN cleared; an article with
                    // a single mapping keeps its column value. The keys go into temporary tables
                    // of up to 1500 rows each.
                    string tmpEditArtikelAsinTableName = SqlTempTableCreator.CreateTemporarySqlTable(batch, group);

                    // Rows whose cASIN already equals the empty value are left untouched.
                    batch.ExecuteNonQuery("MERGE   INTO   dbo.tArtikel AS tbl "
                                          + "USING "+ tmpEditArtikelAsinTableName +"   " + " AS tmp ON (tbl.kArtikel = tmp.kArtikel) "
                                          + "WHEN MATCHED AND tmp.cASIN <> tbl.cASIN "
                                                   + "THEN UPDATE SET tbl.cASIN = tmp.cASIN;",
                                          null, default(CancellationToken), 7200, default(DbLoggingOptions));
                }
            }
        }
    }
}
