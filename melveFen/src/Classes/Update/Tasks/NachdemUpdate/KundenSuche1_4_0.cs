/*
 * Rebuilds customer search data for 1.4.0. It drops the old search index on Kunde and splits each
 * customer's first name, last name and company into words. Each word, and each run of consecutive
 * words, is written to dbo.KundeFT. Customers are read in batches of 10,000 rows numbered by
 * kKunde; each batch is bulk-copied and the shared DataTable is cleared before the next. The
 * per-customer HashSet keeps (customer, text) pairs unique, as the unique clustered index
 * requires, and createIndexAndFtext runs on both return paths, even with no customers.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.Update.Interface;
using melveFen.Properties;
using System;
using prireTec;
using System.Diagnostics;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class KundenSuche1_4_0 : IPostVersionedUpdateTask
    {
        #region Datenbankmigration Sqls
        /// <summary>
        /// {0} and {1} are 1-based inclusive row numbers over ascending kKunde; kKunde is selected
        /// twice, so the third column serves as the entry id. concat turns NULL parts into empty
        /// strings, so a company-only customer yields "  Firma".
        /// </summary>
        public static string kundenValueListSql = @"
select kKunde, cSuchCache, kKunde  from
(
select kKunde, concat(cVorname, ' ', cNachname, ' ', cFirma) as cSuchCache, row_number() over (order by kKunde) as Rownumber from dbo.Kunde
) as KundenRows
where rownumber between {0} and {1}";
        #endregion

        #region Update
        private IUpdateProgress _progress;

        public System.Version StartVersion
        {
            get { return new System.Version(1, 4, 0); }
        }

        public int Sort
        {
            get { return 0; }
        }

        public IUpdateProgress Progress
        {
            get
            {
                return _progress;
            }
            // Setting the property also sets the progress title, so Run assigns it before any
            // SetProgress call.
            private set
            {
                this._progress = value;
                this._progress.Titel = Properties.Resources.KundenSuchvorgang;
            }
        }

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            this.Progress = updateProgress;
            using (var connection = prireTec.DB.ConnectionFactory())
            {
                //Alten zu löschenden Index ermitteln
                string sqlIndexAcuteName = "select name from sys.indexes where [object_id] = Object_id('Kunde') and [name] like 'fscachuchindex%'";
                // Takes the name of a matching index on Kunde and splices it unquoted into the
                // DROP INDEX statement below.
                string idxName = connection.ExecuteScalar<string>(sqlIndexAcuteName);
                //Index löschen
                prireTec.DB.executeLongRunningCommandSQL("ALTER FULLTEXT INDEX ON [Kunde] DISABLE;");
                connection.ExecuteNonQuery("DROP INDEX " + idxName + " ON [Kunde];");
            }


            // Anzahl der Kunden ermitteln, die wir iterieren müssen
            DataTable createKundenSqlList = prireTec.DB.getDataRows(@"select kKunde from Kunde", System.Linq.Enumerable.Empty<pelriTix>().ToArray());
            // Only the row count is used from this list.
            int customerNumber = createKundenSqlList.Rows.Count;

            // With no customers the batching is skipped, but the KundeFT index and catalog are
            // still created.
            if (customerNumber == 0)
            {
                createIndexAndFtext();
                return;
            }
            // Wir wollen immer eine Gruppengrösse von 10.000 Kunden aufbohren
            const int groupSize = 10000;

            // Anzahl der Gruppen berechnen
            int groupNumber = (customerNumber + groupSize - 1) / groupSize;

            // One table serves all batches; it is cleared after each BulkCopy, so no row is copied
            // twice.
            DataTable result = new DataTable();
            result.Columns.Add(new DataColumn("kKunde", typeof(int)));
            result.Columns.Add(new DataColumn("Text", typeof(string)));
            result.Columns.Add(new DataColumn("Type", typeof(int)));
            

            // groupNumber is count / 10000 rounded up. For 25,000 customers that gives 3 batches:
            // rows 0-9999, 10000-19999 and 20000-24999. An exact multiple adds no extra batch.
            for (int i = 0;  i < groupNumber; i++)
            {
                //Prozentsatz an den Client senden
                int prog = System.Convert.ToInt16(System.Math.Round(System.Convert.ToDouble(i) / System.Convert.ToDouble(groupNumber) * 100));
                // Progress is reported at the start of each batch: for 3 batches i = 0, 1, 2 gives
                // round(0), round(33.3), round(66.7), i.e. 0, 33 and 67.
                _progress.SetProgress(prog, null);

                // Gruppenstart
                int start = i * groupSize;
                // Checken, dass wir nicht den letzten Record unterschreiten
                start = System.Math.Min(start, createKundenSqlList.Rows.Count - 1);
                // Kundennummer vom Gruppenstart
                int startKKunde = (int)createKundenSqlList.Rows[start][0];

                // Gruppenende
                int end = start + groupSize - 1;
                // Checken, dass wir nicht den letzten Record überschreiten
                end = System.Math.Min(end, createKundenSqlList.Rows.Count - 1);
                // Kundennummer vom Gruppenende
                int endKkunde = (int)createKundenSqlList.Rows[end][0];

                // Checken, ob wir überhaupt Daten verarbeiten müssen bei leeren Datenbanken
                if (start > end)
                {
                    continue;
                }

                // The batch edges are passed as 1-based row numbers, matching the row_number()
                // range in the query.
                DataTable createKundenCacheSqlList = prireTec.DB.getDataRows(
                    String.Format(
                        kundenValueListSql, 
                        start + 1, 
                        end + 1
                    ),
                    System.Linq.Enumerable.Empty<pelriTix>().ToArray()
                );
                System.Diagnostics.Trace.WriteLine(createKundenCacheSqlList.Rows.Count);

                // Built fresh for each batch; batches cover disjoint row ranges and each customer
                // has one row, so per-batch dedup covers the whole customer.
                var map = new Dictionary<int, HashSet<KundenSuchEintrag>>();
                foreach (DataRow item in createKundenCacheSqlList.Rows)
                {
                    var kKunde = (int)item[0];
                    var searchCache = (string)item[1];
                    var kKundeGruppe = (int)item[2];

                    if (!map.ContainsKey(kKunde))
                    {
                        map.Add(kKunde, new HashSet<KundenSuchEintrag>());
                    }

                    // One resource string is replaced by another before splitting on single
                    // spaces; the double spaces from concat produce empty words, which are removed
                    // further down.
                    var allWords = searchCache
                        .Replace(Properties.Resources.GlobalAcuteAccent, Properties.Resources.GlobalChar)
                        .Split(' ')
                        .ToList();

                    // Hyphenated words stay whole and their parts are appended at the end, e.g.
                    // "Anna Müller-Lüdenscheidt" becomes Anna, Müller-Lüdenscheidt, Müller,
                    // Lüdenscheidt. The query is lazy over allWords, so ToList before AddRange is
                    // needed; adding while enumerating would throw.
                    var combinedWords = allWords
                        .Where(word => word.Contains("-"))
                        .Select(word => word.Split('-'));

                    if (combinedWords.Any())
                    {
                        combinedWords.ToList().ForEach(words => allWords.AddRange(words));
                    }

                    allWords = allWords.Where(word => !string.IsNullOrEmpty(word.Trim())).ToList();

                    // Each word starts a chain of phrases extended by every later word: Anna,
                    // Maria, Schmidt give Anna, Anna Maria, Anna Maria Schmidt, Maria, Maria
                    // Schmidt and Schmidt, so n words yield up to n(n+1)/2 entries.
                    for (int i2 = 0; i2 < allWords.Count(); i2++)
                    {
                        HashSet<KundenSuchEintrag> kundenWordMap = map[kKunde];

                        var ft = new KundenSuchEintrag(kKundeGruppe, Substring2(allWords[i2].Trim()));

                        if (!kundenWordMap.Contains(ft))
                        {
                            kundenWordMap.Add(ft);
                            result.Rows.Add(new object[] { kKunde, ft, kKundeGruppe });
                        }

                        for (int j = i2 + 1; j < allWords.Count(); j++)
                        {
                            // Each extension is capped at 255 characters, and ft is replaced
                            // below, so the next word extends the capped phrase.
                            var textWithWords = Substring2(ft.ToString() + " " + allWords[j].Trim());

                            var ftWithWords = new KundenSuchEintrag(kKundeGruppe, textWithWords);

                            if (!kundenWordMap.Contains(ftWithWords))
                            {
                                kundenWordMap.Add(ftWithWords);
                                result.Rows.Add(new object[] { kKunde, ftWithWords, kKundeGruppe });
                            }

                            ft = ftWithWords;
                        }

                    }
                }

                // Writes this batch's rows into dbo.KundeFT before the table is cleared for the
                // next batch.
                prireTec.DB.BulkCopy(result, "dbo.KundeFT");
                result.Clear();
            }
            createIndexAndFtext();
        }

        // SqlServer verträgt keine Wörter > 255 Zeichen mehr beim Fulltext
        private static string Substring2(string text)
        {
            // Returns the text unchanged up to 255 characters, otherwise only its first 255.
            return text.Substring(0, Math.Min(text.Length, 255));
        }

        /// <summary>
        /// The order is fixed: the full-text index names both idx_KundeFT as its key index and
        /// KundeFTCatalog, so the catalog and the unique clustered index must exist first.
        /// </summary>
        private void createIndexAndFtext()
        {
            string sqlCreateFt = @"create fulltext catalog KundeFTCatalog in path 'DATA' as default;";
            string sqlCreateIdx = @"create unique clustered index idx_KundeFT on KundeFT (kKunde, cSuchCache)";
            string sqlCreateFtIndex = @"create fulltext index on KundeFT (cSuchCache) key index idx_KundeFT on KundeFTCatalog with change_tracking auto";
            prireTec.DB.executeLongRunningCommandSQL(sqlCreateFt, Enumerable.Empty<pelriTix>().ToArray());
            prireTec.DB.executeLongRunningCommandSQL(sqlCreateIdx, Enumerable.Empty<pelriTix>().ToArray());
            prireTec.DB.executeLongRunningCommandSQL(sqlCreateFtIndex, Enumerable.Empty<pelriTix>().ToArray());
        }
        #endregion
    }

    #region Hilfsklassen
    /// <summary>
    /// Value type with equality on Id and Text, used as the HashSet key for dedup; ToString returns
    /// Text, so phrases can be built by concatenation.
    /// </summary>
    struct KundenSuchEintrag
    {
        public override bool Equals(object obj)
        {
            if (!(obj is KundenSuchEintrag)) return false;
            KundenSuchEintrag item = (KundenSuchEintrag)obj;
            return Id == item.Id && Text == item.Text;
        }

        public override String ToString()
        {
            return Text;
        }

        public override int GetHashCode()
        {
            // Only Id and Text feed the hash, so entries that are Equal always hash alike, as
            // HashSet requires.
            return (unchecked(-1144598946 * -1521134295) + Id.GetHashCode()) * -1521134295 + System.Collections.Generic.EqualityComparer<String>.Default.GetHashCode(Text);
        }
        public KundenSuchEintrag(int id, string text)
        {
            _id = id;
            _text = text;
        }

        private readonly int _id;
        public int Id
        {
            get { return _id; }
        }

        private readonly string _text;
        public string Text
        {
            get { return _text; }
        }
    } 
    #endregion
}
