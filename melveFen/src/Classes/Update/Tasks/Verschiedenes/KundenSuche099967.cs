/*
 * Builds the customer search table tKunde_suche from scratch. It drops and recreates the table,
 * reads every customer key in ascending order and walks the keys in batches of 10,000, fetching
 * each batch's search values with kundenValueListSql over that batch's key range. Each value is
 * cut into words, hyphenated words also add their parts, and every run of consecutive words is
 * stored once per customer. Rows gather in one DataTable that is bulk-copied and cleared after
 * each batch, and the two indexes are built only after all batches are loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using prireTec;
using prireTec.cylatroVersionHandling;
using lormeDor;

namespace melveFen.Classes.Update.Tasks.Verschiedenes
{
    class KundenSuche099967 : IUpdateTaskSilent
    {
        /// <summary>
        /// Returns one row per non-empty trimmed value of an active customer: first and last name
        /// joined by a space, cZHaenden, cFirma, cZusatz, cEMail, cEbayName, cTel, and cTel again
        /// with spaces, backslashes, hyphens and slashes removed, so "030 / 12-34" is also found as
        /// "0301234". The placeholders {0} and {1} take the inclusive kKunde bounds of one batch.
        /// </summary>
        public static string kundenValueListSql = @"SELECT kKunde, RTRIM( LTRIM( cValue )) AS cValue  FROM (   
	SELECT kKunde , 
		   cVorname + ' ' + cName AS cValue
	FROM tKunde
	WHERE tKunde.cAktiv = 'Y'
	UNION ALL
	SELECT kKunde , 
		   cZHaenden AS cValue
	FROM tKunde
	WHERE tKunde.cAktiv = 'Y'
	UNION ALL
	SELECT kKunde , 
		   cFirma AS cValue
	FROM tKunde
	WHERE tKunde.cAktiv = 'Y'
	UNION ALL
	SELECT kKunde , 
		   cZusatz AS cValue
	FROM tKunde
	WHERE tKunde.cAktiv = 'Y'
	UNION ALL
	SELECT kKunde , 
		   cEMail AS cValue
	FROM tKunde
	WHERE tKunde.cAktiv = 'Y'
	UNION ALL
	SELECT kKunde , 
		   cEbayName AS cValue
	FROM tKunde
	WHERE tKunde.cAktiv = 'Y'
	UNION ALL
	SELECT kKunde , 
		   cTel AS cValue
	FROM tKunde
	WHERE tKunde.cAktiv = 'Y'
	UNION ALL
	SELECT kKunde , 
		   REPLACE(REPLACE(REPLACE(REPLACE(cTel,' ',''),'\',''),'-',''),'/','') AS cValue
	FROM tKunde
	WHERE tKunde.cAktiv = 'Y'
	UNION ALL
	SELECT kKunde , 
		   cUSTID AS cValue
	FROM tKunde
	WHERE tKunde.cAktiv = 'Y' ) KundenValues WHERE KundenValues.kKunde  BETWEEN	 {0} AND {1} AND NOT(cValue IS NULL OR cValue = '') 
";

        public VersionCYLATRO StartVersion
        {
            // Ties the task to version 0.9.9967.
            get { return new VersionCYLATRO("0.9.9967"); }
        }

        public int Sort
        {
            get { return 0; }
        }

        public void Run()
        {
            _progress.PercentComplete = 0; 

            // Dropping an existing table first lets the task run again without keeping rows from
            // an earlier run.
            DB.executeLongRunningCommandSQL(@"
IF(object_id('tKunde_suche') IS NOT NULL)
BEGIN
DROP TABLE dbo.tKunde_Suche 
END

CREATE TABLE [dbo].[tKunde_suche](
	[kKunde] [int] NOT NULL,
	[cValue] [varchar](255) NULL
) ON [PRIMARY]");


            // Keys are read for all customers, active or not; they only set the batch bounds,
            // while the value query itself filters on cAktiv = 'Y'.
            DataTable result = DB.getDataRows("SELECT kKunde FROM tKunde ORDER BY kKunde");

            var rowCount = result.Rows.Count;
            if (rowCount == 0)
            {
                return;
            }

            var step = 10000; // Anzahl der auszulesenden Datensätze
            // A partial last batch adds one pass, e.g. 25,000 rows give 3 passes of up to 10,000.
            // With 20,000 rows there are exactly 2 passes.
            int parts = (int)((rowCount + step - 1) / step); // Anzahl der Schritte

            var detailsData = new DataTable();
            detailsData.Columns.Add(new DataColumn("kKunde", typeof(Int32)));
            detailsData.Columns.Add(new DataColumn("cValue", typeof(String)));

            for (int i = 0; i < parts; i++)
            {
                // Reports the share of batches started, e.g. batch i = 1 of 3 gives 33.33, rounded
                // to 33.
                var percentage = (Convert.ToDouble(i) / Convert.ToDouble(parts) * 100.0);
                var percentageInt = Convert.ToInt16(Math.Round(percentage));
                _progress.PercentComplete = percentageInt;

                // Bounds are positions in the ordered key list, turned into key values; with
                // 25,000 keys the third batch spans positions 20,000 to 29,999, clamped to 24,999.
                int lowerRangeIndex = i * step;
                lowerRangeIndex = Math.Min(lowerRangeIndex, (result.Rows.Count - 1));

                var from = (int)result.Rows[lowerRangeIndex][0];

                int higherRangeIndex = lowerRangeIndex + step - 1;
                higherRangeIndex = Math.Min(higherRangeIndex, (result.Rows.Count - 1));
                var to = (int)result.Rows[higherRangeIndex][0];

                // Falls es nichts mehr hochzulanden gibt.
                if (lowerRangeIndex > higherRangeIndex)
                {
                    continue;
                }


                string queryString = string.Format(kundenValueListSql, from, to);
                DataTable ds = DB.getDataRows(queryString);
                
                Debug.WriteLine(ds.Rows.Count);
                // Holds, per customer in this batch, every string already written, so the same
                // word or phrase is added only once.
                var values = new Dictionary<int, List<string>>() { };

                foreach (DataRow row in ds.Rows)
                {
                    var kKunde = (int)row[0];
                    string cValue = (string)row[1];


                    if (values.ContainsKey(kKunde) == false)
                    {
                        values.Add(kKunde, new List<string>() { });
                    }

                   
                    // Splits on spaces only; a hyphenated word stays whole and its parts are
                    // appended at the end of the word list.
                    var allWords = cValue.Replace("'", "''").Split(' ').ToList();
                    var hyphendWords =
                        from word in allWords where word.Contains("-") select word.Split('-');

                    // Materializes the hyphen query once, so Any and ForEach do not evaluate it
                    // separately.
                    var hyphendWordsList = hyphendWords as IList<string[]> ?? hyphendWords.ToList();
                    if (hyphendWordsList.Any())
                    {
                        var additionalWords = hyphendWordsList.ToList();
                        additionalWords.ForEach(words => allWords.AddRange(words));
                    }

                    // Oft kommt zB. als Name nur ' ' oder 'fb 361 ' 

                    allWords = allWords.Where(word => !String.IsNullOrEmpty(word.Trim())).ToList();
                   

                    // Stores each word and every phrase running from it to each later word.
                    // Tracing "Max Muster-Frau": words Max, Muster-Frau, Muster, Frau give Max,
                    // "Max Muster-Frau", "Max Muster-Frau Muster", "Max Muster-Frau Muster Frau",
                    // three phrases from Muster-Frau, two from Muster, and Frau, 10 rows in all; n
                    // words yield at most n(n+1)/2.
                    for (var wordIndex = 0; wordIndex < allWords.Count(); wordIndex++)
			        {
			            var fullString = values[kKunde];
                        var currentWord = allWords[wordIndex].Trim();

                        if (fullString.Contains(currentWord) == false)
                        {
                            fullString.Add(currentWord);
                            object[] newRow = { kKunde, currentWord };
                            detailsData.Rows.Add(newRow);
                        }

                        for(var followWordIndex = wordIndex+1; followWordIndex < allWords.Count();followWordIndex++)
                        {
                            currentWord = (currentWord + " " + allWords[followWordIndex].Trim());
                            // A phrase already present is not written again, but currentWord keeps
                            // growing, so longer phrases from the same start are still tried.
                            if (fullString.Contains(currentWord) == true)
                            {
                                continue;
                            }

                            fullString.Add(currentWord);
                            object[] newRow = {kKunde, currentWord}; 
                            detailsData.Rows.Add(newRow);
                        }

			        }
                }
                
                // Writing and clearing per batch keeps only one batch of rows in memory.
                DB.BulkCopy(detailsData,"tKunde_suche");
                detailsData.Clear();
            }



            var createIndexOnCValueSql = @"
CREATE NONCLUSTERED INDEX [IX_tkunde_suche_cValue_include_kKunde] ON [dbo].[tKunde_suche]
(
	[cValue] ASC
)
INCLUDE ( 	[kKunde]) WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
";

            var createIndexOnkKundeSql = @"
CREATE NONCLUSTERED INDEX [IX_tkunde_suche_kKunde] ON [dbo].[tKunde_suche]
(
	[kKunde] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
";

            // Both indexes are built after all rows are in, so the bulk copies run against the
            // table without them.
            DB.executeLongRunningCommandSQL(createIndexOnCValueSql);
            DB.executeLongRunningCommandSQL(createIndexOnkKundeSql);


            _progress.PercentComplete = 100; // fertig
        }


        /// <summary>
        /// Created only by the Progress getter; Run writes to it directly, so the getter must have
        /// been read before Run.
        /// </summary>
        private TaltaTorress _progress;

        public IProgress Progress
        {
            get
            {
                if (_progress == null)
                {
                    _progress = new TaltaTorress();
                    _progress.PercentComplete = 0;
                    _progress.StatusMessage = "Fülle Datenbank für Kundensuche.";
                }
                return _progress;
            }
        }

    }
}
