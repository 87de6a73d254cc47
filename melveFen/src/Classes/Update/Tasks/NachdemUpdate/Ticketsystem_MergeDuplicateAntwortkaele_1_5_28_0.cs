/*
 * Widens the tAntwortkanal columns cAdresse and vAnzeigeName to nullable NVARCHAR(255), drops up
 * to three of its indexes, and then merges duplicate channel rows. Run sends the schema statements
 * as one command and loads every channel row. FindDublettenAntwortkanaele then pairs each later
 * duplicate with the first matching row, using EqualsIgnoreCase to compare addresses. The pairs
 * are applied in sets of 500 inside one transaction. For each pair, links in three link tables
 * move to the kept row, the duplicate is deleted, and the kept row's address is rewritten.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Update.Interface;
using CYLATRO.Data.EntityContext.AdvancedSearch;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

internal class Ticketsystem_MergeDuplicateAntwortkaele_1_5_28_0 : IInlineUpdateTask
{
    public int Sort => 1;

    public Version Version => new Version(1, 5, 28, 0);

    public void Run()
    {
        var erweiterteSucheParameterBuilder = new ErweiterteSucheParameterBuilder();
        using (var db = new DatabaseConnection(DbConnectionManager.Current.GetDbConnection(), true))
        {
            // The constraint list is read once. The flags decide which indexes are
            // dropped.
            var constraintsAndIndexes = db.Query<TableEntity>("SELECT * FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS;");
            // All schema statements collect in one builder and reach the server as a single
            // command once the index checks are done.
            var stringBuilder = new System.Text.StringBuilder();
            
            // The two column changes are always sent; only the index drops below depend on what
            // the constraint query returned.
            stringBuilder.AppendLine("""
                                     ALTER TABLE tAntwortkanal
                                     ALTER COLUMN cAdresse NVARCHAR(255) NULL;
                                     """);
            
            stringBuilder.AppendLine("""
                                     ALTER TABLE tAntwortkanal
                                     ALTER COLUMN vAnzeigeName NVARCHAR(255) NULL;
                                     """);
            
            // Each name is compared, ignoring case, against every returned row. A name that is
            // absent leaves its DROP out of the script, so the script can still run when some of
            // the three are already gone.
            var hasIndexAdresse = constraintsAndIndexes.Any(x => x.Name.Equals("tAntwortkanal_Adresse", StringComparison.InvariantCultureIgnoreCase));
            var hasIndexAnzeigeName = constraintsAndIndexes.Any(x => x.Name.Equals("tAntwortkanal_AnzeigeName", StringComparison.InvariantCultureIgnoreCase));
            var hasIndexTyp = constraintsAndIndexes.Any(x => x.Name.Equals("IX_AK_Typ", StringComparison.InvariantCultureIgnoreCase));
            
            if (hasIndexAdresse)
            {
                stringBuilder.AppendLine("""
                                         DROP INDEX tAntwortkanal_Adresse
                                         ON tAntwortkanal;
                                         """);
            }
            
            if (hasIndexAnzeigeName)
            {
                stringBuilder.AppendLine("""
                                         DROP INDEX tAntwortkanal_AnzeigeName
                                         ON tAntwortkanal;
                                         """);
            }
            
            if (hasIndexTyp)
            {
                stringBuilder.AppendLine("""
                                         DROP INDEX IX_AK_Typ
                                         ON tAntwortkanal;
                                         """);
            }
            
            // This command runs before the transaction is opened, so the schema changes are not
            // part of it.
            db.ExecuteNonQuery(stringBuilder.ToString());

            // Every channel row is loaded. The list order decides which row of a group is kept,
            // because the first row seen wins.
            var antwortkanaele = db.Query<AntwortkanalEntity>("SELECT * FROM tAntwortkanal;")
                .ToList();
            
            var dublettenReplace = FindDublettenAntwortkanaele(antwortkanaele);

            using (var tran = db.BeginTransaction())
            {
                // Each pair adds three parameters, so a set of 500 pairs sends 1,500 parameters in
                // one command, which is below SQL Server's limit of 2,100 per request.
                foreach (var dubletten in dublettenReplace.InSetsOf(500))
                {
                    // The statements and parameters are rebuilt for each set, so a command carries
                    // only the values of its own pairs.
                    var mitarbeiterAndTicketsQueries = new List<string>();
                    var parameters = new List<System.Data.Common.DbParameter>();
                    
                    foreach (var dublette in dubletten)
                    {
                        // One builder serves the whole run. The parameter names go into the SQL
                        // text, while the values travel in the parameter list.
                        var removeParameter = erweiterteSucheParameterBuilder.Next(dublette.AntwortkanalToRemove);
                        var replaceParameter = erweiterteSucheParameterBuilder.Next(dublette.AntwortkanalToReplaceWith);
                        var adresseParameter = erweiterteSucheParameterBuilder.Next(dublette.Adress);

                        parameters.Add(removeParameter);
                        parameters.Add(replaceParameter);
                        parameters.Add(adresseParameter);
                        
                        // Links are copied to the kept channel before the duplicate row is
                        // deleted. Pairs the kept channel already has are skipped.
                        mitarbeiterAndTicketsQueries.Add("INSERT INTO tTicketAntwortkanal (kTicket, kAntwortkanal) " +
                                                  $"SELECT q.kTicket, {replaceParameter.ParameterName} " +
                                                  $"FROM tTicketAntwortkanal q WHERE q.kAntwortkanal = {removeParameter.ParameterName} " +
                                                  $"AND NOT EXISTS (SELECT 1 FROM tTicketAntwortkanal z WHERE z.kAntwortkanal = {replaceParameter.ParameterName} AND z.kTicket = q.kTicket)");
                        
                        // This insert follows the same copy-then-skip pattern as the ticket links,
                        // keyed on kMitarbeiter.
                        mitarbeiterAndTicketsQueries.Add("INSERT INTO tTicketMitarbeiterAntwortkanal (kMitarbeiter,kAntwortkanal) " +
                                                  $"SELECT q.kMitarbeiter , {replaceParameter.ParameterName} FROM tTicketMitarbeiterAntwortkanal q WHERE q.kAntwortkanal = {removeParameter.ParameterName} " +
                                                  $"AND NOT EXISTS (SELECT 1 FROM tTicketMitarbeiterAntwortkanal z WHERE z.kAntwortkanal = {replaceParameter.ParameterName} AND z.kMitarbeiter = q.kMitarbeiter)");
                        
                        // A row counts as already present only when both the profile and the event
                        // columns match. A profile linked to the removed channel for two events
                        // therefore gets two rows on the kept channel.
                        mitarbeiterAndTicketsQueries.Add("INSERT INTO tBenachrichtigungsprofilEreignisAntwortkanal (kBenachrichtigungsprofil,kBenachrichtigungsprofilEreignis, kAntwortkanal) " +
                                                  $"SELECT q.kBenachrichtigungsprofil,q.kBenachrichtigungsprofilEreignis, {replaceParameter.ParameterName} FROM tBenachrichtigungsprofilEreignisAntwortkanal q WHERE q.kAntwortkanal = {removeParameter.ParameterName} " +
                                                  $"AND NOT EXISTS (SELECT 1 FROM tBenachrichtigungsprofilEreignisAntwortkanal z WHERE z.kAntwortkanal = {replaceParameter.ParameterName} AND z.kBenachrichtigungsprofil = q.kBenachrichtigungsprofil AND z.kBenachrichtigungsprofilEreignis = q.kBenachrichtigungsprofilEreignis)");
                        
                        // A removed id is never also a kept id, because
                        // FindDublettenAntwortkanaele never adds a duplicate to its list of kept
                        // rows. This delete therefore cannot remove a row that another pair still
                        // points to.
                        mitarbeiterAndTicketsQueries.Add($"DELETE FROM tAntwortkanal WHERE kAntwortkanal = {removeParameter.ParameterName}");
                        // The kept row takes the duplicate's trimmed address. For example, a kept
                        // 'Abc' merged with ' abc ' becomes 'abc', and a null duplicate address
                        // makes the kept address null. When several duplicates share one kept row,
                        // the last of these updates decides.
                        mitarbeiterAndTicketsQueries.Add($"UPDATE tAntwortkanal SET cAdresse = {adresseParameter.ParameterName} WHERE kAntwortkanal = {replaceParameter.ParameterName}");
                    }
                    
                    // All statements of the set are joined with newlines into one batch and run
                    // with the collected parameters.
                    db.ExecuteNonQuery(string.Join(System.Environment.NewLine, mitarbeiterAndTicketsQueries), parameters);
                }
                
                // Commit is reached only after every set has run. An exception before this point
                // leaves the using block without committing.
                tran.Commit();
            }
        }
    }
    
    /// <summary>
    /// Groups the rows in list order. The list bag holds the first row of each group found so far,
    /// and each later row is compared only against bag. A match yields a pair: the row to remove,
    /// the kept row and the removed row's trimmed address. No match makes the row a new entry in
    /// bag. With n rows this takes up to about n²/2 comparisons.
    /// </summary>
    private HashSet<DubletteReplacer> FindDublettenAntwortkanaele(List<AntwortkanalEntity> list)
    {
        var bag = new List<AntwortkanalEntity>();
        var hashSet = new HashSet<DubletteReplacer>();
        foreach (var antwortkanal in list)
        {
            // If either address is non-empty, both nTyp and the trimmed address must match,
            // ignoring case; if both are null or empty, any kept row matches regardless of type.
            // For example, A(1, 'Abc') is kept, B(1, ' abc ') pairs with A and C(2, null) is kept.
            // D(1, '') then fails against A but matches C.
            var zielAntwortkanal = bag.FirstOrDefault((zielAntwortkanal) => !string.IsNullOrEmpty(antwortkanal.cAdresse) || !string.IsNullOrEmpty(zielAntwortkanal.cAdresse) 
                                                                            ? antwortkanal.nTyp == zielAntwortkanal.nTyp && EqualsIgnoreCase(antwortkanal.cAdresse?.Trim() ?? string.Empty, zielAntwortkanal.cAdresse?.Trim() ?? string.Empty) 
                                                                            : true);
            if (zielAntwortkanal is not null)
            {
                hashSet.Add(new DubletteReplacer(antwortkanal.kAntwortkanal, zielAntwortkanal.kAntwortkanal, antwortkanal.cAdresse?.Trim()));
            }
            else
            {
                bag.Add(antwortkanal);
            }
        }

        return hashSet;
    }
    
    /// <summary>
    /// Returns true when either comparison matches. Callers pass trimmed strings and turn a null
    /// address into an empty string first, so neither argument is null here.
    /// </summary>
    private bool EqualsIgnoreCase(string one, string two)
    {
        // Vergleich einmal mit OrdinalIngnoreCase, da bei ToLower() z.B. "ß" -> "ẞ" umgewandelt wird.
        // StringComparison.InvariantCultureIgnoreCase diesen Fall wiederum nicht auf jedem System abdeckt.
        return one.Equals(two, StringComparison.OrdinalIgnoreCase) || one.Equals(two, StringComparison.InvariantCultureIgnoreCase);
    }
}
