/*
 * Merges duplicate reply-channel rows in tAntwortkanal into one surviving row each, before a
 * version update. Run first asks information_schema which of tMail, tDruckExSpeicherort and
 * tAntwortkanal carry the relevant key columns, and in those tables turns 0 keys into NULL. It
 * then loads every tAntwortkanal row, and DublettenErmitteln pairs each duplicate with the first
 * earlier row it matches, using Smtp to compare addresses. Run then repoints references and
 * deletes the duplicates batch by batch inside one transaction, and commits only after every batch
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using CYLATRO.Data.EntityContext.AdvancedSearch;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Tasks.NachdemUpdate;
using JetBrains.Annotations;

namespace melveFen.Classes.Update.Tasks.VordemUpdate
{
    [UsedImplicitly]
    internal class Ticketsystem_MergeDuplicateAntwortkaele_1_5_28_0 : IPreVersionedUpdateTask
    {
        public int Sort
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 1;
            }
        }

        public Version StartVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Version(1, 5, 28, 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Ticketsystem_MergeDuplicateAntwortkaele_1_5_28_0()
        {
        }

        /// <summary>
        /// Progress is set only at 1 and at 100. An exception from any step still reaches the
        /// caller, but only after the finally block has set progress to 100 with the completion
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework, nint ownerHandle)
        {
            updateProgress.Titel = "Antwortkanäle zusammenführen";
            updateProgress.SetProgress(1.0, "Prüfe auf doppelte Antwortkanäle...", 100.0);
            ErweiterteSucheParameterBuilder builder = new ErweiterteSucheParameterBuilder();

            try
            {
                using DatabaseConnection dbConnection = new DatabaseConnection(DbConnectionManager.Current.GetDbConnection(), true);

                // prüfen, welche Änderungen notwendig sind
                string sqlCheck =
                    @"SELECT TABLE_NAME as Name FROM information_schema.COLUMNS WHERE COLUMN_NAME IN ('kMail', 'kAntwortkanal', 'kDruckExSpeicherort') AND TABLE_SCHEMA = DATABASE() GROUP BY TABLE_NAME;";

                // Each row names a table in the current schema that has at least one of the three
                // columns, and GROUP BY returns each table once. The flags below only test for a
                // table's name here, so a table with none of these columns counts as absent.
                IList<TableEntity> queryResult = dbConnection.Query<TableEntity>(sqlCheck);

                StringBuilder sb = new StringBuilder();
                // These session settings go first in the same batch, so the updates appended below
                // run with foreign-key and unique checks off.
                sb.AppendLine("SET FOREIGN_KEY_CHECKS = 0;");
                sb.AppendLine("SET UNIQUE_CHECKS = 0;");

                // Table names are compared case-insensitively, so a returned name of "TMAIL" also
                // sets the flag.
                bool mail = queryResult.Any(x => x.Name.Equals("tMail", System.StringComparison.InvariantCultureIgnoreCase));
                bool druckExSpeicherort = queryResult.Any(x => x.Name.Equals("tDruckExSpeicherort", System.StringComparison.InvariantCultureIgnoreCase));
                bool antwortkanal = queryResult.Any(x => x.Name.Equals("tAntwortkanal", System.StringComparison.InvariantCultureIgnoreCase));

                // Turns kAntwortkanal = 0 into NULL and leaves other values unchanged; for
                // example, rows holding 0 and 7 end up holding NULL and 7.
                if (mail)
                {
                    sb.AppendLine(@"UPDATE tMail SET kAntwortkanal = (CASE WHEN (kAntwortkanal = 0)
          THEN (NULL)
        ELSE kAntwortkanal END);");
                }

                if (druckExSpeicherort)
                {
                    sb.AppendLine(@"UPDATE tDruckExSpeicherort SET kAntwortkanal = (CASE WHEN (kAntwortkanal = 0)
          THEN (NULL)
        ELSE kAntwortkanal END);");
                }

                if (antwortkanal)
                {
                    sb.AppendLine(@"UPDATE tAntwortkanal SET kSprachISO = null where kSprachISO = 0;");
                }

                // This normalization runs before the transaction below is opened, so it stays in
                // effect even if the merge fails later.
                dbConnection.ExecuteNonQuery(sb.ToString());

                // jetzt alle Antwortkanäle holen
                IList<AntwortkanalEntity> antwortkanaele = dbConnection.Query<AntwortkanalEntity>("select * from tAntwortkanal;");
                // doppelte Kandiaten erstellen
                HashSet<DubletteReplacer> dubletteReplacer = DublettenErmitteln(antwortkanaele.ToList());

                using IDbTransaction transaction = dbConnection.BeginTransaction();

                // Antwortkanäle zusammenführen
                foreach (List<DubletteReplacer> batch in dubletteReplacer.InSetsOf(500))
                {
                    // Statements for one batch are collected here and sent as a single command
                    // together with all their parameters. The transaction opened above spans every
                    // batch and is committed only after the last one.
                    List<string> sqlStatement = new List<string>();
                    List<DbParameter> parameters = new List<DbParameter>();

                    foreach (DubletteReplacer batchItem in batch)
                    {
                        // Each replacer adds three parameters, so a batch of n replacers carries
                        // 3n parameters. The builder is shared by all batches.
                        DbParameter ersetzen = builder.Next(batchItem.AntwortkanalToRemove);
                        DbParameter zielAntwortkanal = builder.Next(batchItem.AntwortkanalToReplaceWith);
                        DbParameter adresse = builder.Next(batchItem.Adress);

                        parameters.Add(ersetzen);
                        parameters.Add(zielAntwortkanal);
                        parameters.Add(adresse);

                        if (mail)
                        {
                            sqlStatement.Add(@"UPDATE tMail SET kAntwortkanal = " + zielAntwortkanal.ParameterName + @" WHERE kAntwortkanal = " + ersetzen.ParameterName);
                        }

                        if (druckExSpeicherort)
                        {
                            sqlStatement.Add(@"UPDATE tDruckExSpeicherort SET kAntwortkanal = " + zielAntwortkanal.ParameterName + @" WHERE kAntwortkanal = " + ersetzen.ParameterName);
                        }

                        if (antwortkanal)
                        {
                            sqlStatement.Add(@"UPDATE tAntwortkanalExSpeicherort SET kAntwortkanal = " + zielAntwortkanal.ParameterName + @" WHERE kAntwortkanal = " + ersetzen.ParameterName);
                        }

                        // The duplicate row is deleted only after the statements before it in this
                        // same command text have repointed its references to the surviving row.
                        sqlStatement.Add(@"DELETE FROM tAntwortkanal WHERE kAntwortkanal = " + ersetzen.ParameterName);
                        // Sets the sender of every mail now on the surviving channel to the
                        // duplicate's trimmed address. When several duplicates share one target,
                        // the last one in the command text sets the final value.
                        sqlStatement.Add("UPDATE tMail SET cAbsender = " + adresse.ParameterName + " WHERE kAntwortkanal = " + zielAntwortkanal.ParameterName);
                    }

                    dbConnection.ExecuteNonQuery(string.Join(" ", sqlStatement), parameters);
                }

                transaction.Commit();
            }
            finally
            {
                updateProgress.SetProgress(100.0, "Update abgeschlossen.", 100.0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private HashSet<DubletteReplacer> DublettenErmitteln(List<AntwortkanalEntity> antwortkanaele)
        {
            // erledigt holds the first row seen of each group, and only these rows serve as
            // targets. A target is therefore never removed itself, and no chain of replacements
            // can arise.
            List<AntwortkanalEntity> erledigt = new List<AntwortkanalEntity>();
            HashSet<DubletteReplacer> dublettenReplacer = new HashSet<DubletteReplacer>();

            foreach (AntwortkanalEntity antwortkanal in antwortkanaele)
            {
                // Each row is searched linearly against erledigt, so the cost grows with the
                // number of rows times the number of distinct groups.
                AntwortkanalEntity existiert = erledigt.FirstOrDefault(zielAntwortkanal =>
                {
                    // If at least one address is non-empty, both nTyp and the trimmed addresses
                    // must match, so a non-empty address never matches an empty one. If both
                    // addresses are empty or null, equal nTyp alone decides.
                    if (string.IsNullOrEmpty(antwortkanal.cAdresse) == false || string.IsNullOrEmpty(zielAntwortkanal.cAdresse) == false)
                    {
                        return antwortkanal.nTyp == zielAntwortkanal.nTyp && Smtp((antwortkanal.cAdresse ?? string.Empty).Trim(), (zielAntwortkanal.cAdresse ?? string.Empty).Trim());
                    }

                    return antwortkanal.nTyp == zielAntwortkanal.nTyp;
                });

                if (existiert != null)
                {
                    dublettenReplacer.Add(new DubletteReplacer(antwortkanal.kAntwortkanal, existiert.kAntwortkanal, (antwortkanal.cAdresse ?? string.Empty).Trim()));
                }
                else
                {
                    // A row with no earlier match becomes a target for the rows that follow.
                    erledigt.Add(antwortkanal);
                }
            }

            return dublettenReplacer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool Smtp(string adresse1, string adresse2)
        {
            // Both comparisons ignore case. The invariant-culture comparison can also accept pairs
            // that the ordinal comparison treats as different.
            return adresse1.Equals(adresse2, System.StringComparison.OrdinalIgnoreCase) || adresse1.Equals(adresse2, System.StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
