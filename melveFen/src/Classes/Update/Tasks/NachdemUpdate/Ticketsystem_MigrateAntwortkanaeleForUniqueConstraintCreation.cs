/*
 * Widens the tAntwortkanal columns cAdresse and vAnzeigeName to nullable NVARCHAR(255), drops two
 * of its indexes when they are listed, and merges duplicate channel rows. Run first looks for two
 * named check constraints and returns without changing anything if either exists. Otherwise the
 * schema statements go out as one command, and FindDublettenAntwortkanaele pairs each duplicate
 * with the first matching row. The pairs are applied in sets of 500 inside one transaction, moving
 * links in tTicketMitarbeiterAntwortkanal and tBenachrichtigungsprofilEreignisAntwortkanal before
 * the duplicate is deleted. The connection then gets QUOTED_IDENTIFIER switched on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using melveFen.Classes.Update.Interface;
using CYLATRO.Data.EntityContext.AdvancedSearch;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

internal class Ticketsystem_MigrateAntwortkanaeleForUniqueConstraintCreation : IInlineUpdateTask
{
    /// <summary>
    /// Maps rows of INFORMATION_SCHEMA.CHECK_CONSTRAINTS using only the catalog column. Run reads
    /// no column value, only whether any row came back.
    /// </summary>
    [Table("CHECK_CONSTRAINTS", Schema = "INFORMATION_SCHEMA")]
    public class CheckConstraintEntity
    {
        [Column("CONSTRAINT_CATALOG")]
        public string ConstraintCatalog { get; set; }
    }
    
    public int Sort => 1;

    public Version Version => new Version(1, 6, 14, 0);

    public void Run()
    {
        var erweiterteSucheParameterBuilder = new ErweiterteSucheParameterBuilder();
        using (var db = new DatabaseConnection(DbConnectionManager.Current.GetDbConnection(), true))
        {
            //Check, ob zumindest ein Constraint existiert um festzustellen, dass das SQL Skript schon ausgeführt wurde.
            var constraints = db.Query<CheckConstraintEntity>("SELECT * FROM INFORMATION_SCHEMA.CHECK_CONSTRAINTS WHERE CONSTRAINT_NAME = 'CHK_tAntwortkanal_Adresse_Empty' OR CONSTRAINT_NAME = 'CHK_tAntwortkanal_Name_Empty';");
            // Finding either name is enough to stop. In that case no ALTER, DROP, merge or SET
            // statement runs.
            if (constraints.Any())
            {
                return;
            }
            
            // These flags decide the index drops. The
            // address index is not consulted here.
            var constraintsAndIndexes = db.Query<TableEntity>("SELECT * FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS;");
            // The column changes and the conditional index drops build one script that is sent
            // before the transaction begins.
            var stringBuilder = new System.Text.StringBuilder();
            
            stringBuilder.AppendLine("""
                                     ALTER TABLE tAntwortkanal
                                     ALTER COLUMN cAdresse NVARCHAR(255) NULL;
                                     """);
            
            stringBuilder.AppendLine("""
                                     ALTER TABLE tAntwortkanal
                                     ALTER COLUMN vAnzeigeName NVARCHAR(255) NULL;
                                     """);
            
            // Each flag is true when a row's name matches, ignoring case. A missing index simply
            // leaves its DROP out of the script.
            var hasIndexAnzeigeName = constraintsAndIndexes.Any(x => x.Name.Equals("tAntwortkanal_AnzeigeName", StringComparison.InvariantCultureIgnoreCase));
            var hasIndexTyp = constraintsAndIndexes.Any(x => x.Name.Equals("IX_AK_Typ", StringComparison.InvariantCultureIgnoreCase));
           
            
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
            
            // This command runs before the transaction is opened, so these schema changes stay
            // outside it.
            db.ExecuteNonQuery(stringBuilder.ToString());

            // All channel rows are loaded, and their order decides which row of each group
            // survives.
            var antwortkanaele = db.Query<AntwortkanalEntity>("SELECT * FROM tAntwortkanal;")
                .ToList();
            
            var dublettenReplace = FindDublettenAntwortkanaele(antwortkanaele);

            using (var tran = db.BeginTransaction())
            {
                // Three parameters per pair means a set of 500 sends 1,500 in one command, which
                // stays under SQL Server's limit of 2,100 per request.
                foreach (var dubletten in dublettenReplace.InSetsOf(500))
                {
                    var mitarbeiterAndTicketsQueries = new List<string>();
                    var parameters = new List<System.Data.Common.DbParameter>();
                    
                    foreach (var dublette in dubletten)
                    {
                        // The parameter names come from one builder for the whole run and are
                        // spliced into the SQL text, while the values go in the parameter list.
                        var removeParameter = erweiterteSucheParameterBuilder.Next(dublette.AntwortkanalToRemove);
                        var replaceParameter = erweiterteSucheParameterBuilder.Next(dublette.AntwortkanalToReplaceWith);
                        var adresseParameter = erweiterteSucheParameterBuilder.Next(dublette.Adress);

                        parameters.Add(removeParameter);
                        parameters.Add(replaceParameter);
                        parameters.Add(adresseParameter);
                        
                        // Links are copied before the duplicate is deleted. The insert skips
                        // pairs the kept channel already has.
                        mitarbeiterAndTicketsQueries.Add("INSERT INTO tTicketMitarbeiterAntwortkanal (kMitarbeiter,kAntwortkanal) " +
                                                  $"SELECT a.kMitarbeiter , {replaceParameter.ParameterName} FROM tTicketMitarbeiterAntwortkanal a WHERE a.kAntwortkanal = {removeParameter.ParameterName} " +
                                                  $"AND NOT EXISTS (SELECT 1 FROM tTicketMitarbeiterAntwortkanal b WHERE b.kMitarbeiter = a.kMitarbeiter AND b.kAntwortkanal = {replaceParameter.ParameterName})");
                        
                        // A row is skipped only when profile, event and kept channel all match, so
                        // one profile with two events on the removed channel yields two copied
                        // rows.
                        mitarbeiterAndTicketsQueries.Add("INSERT INTO tBenachrichtigungsprofilEreignisAntwortkanal (kBenachrichtigungsprofil,kBenachrichtigungsprofilEreignis, kAntwortkanal) " +
                                                  $"SELECT a.kBenachrichtigungsprofil,a.kBenachrichtigungsprofilEreignis, {replaceParameter.ParameterName} FROM tBenachrichtigungsprofilEreignisAntwortkanal a WHERE a.kAntwortkanal = {removeParameter.ParameterName} " +
                                                  $"AND NOT EXISTS (SELECT 1 FROM tBenachrichtigungsprofilEreignisAntwortkanal b WHERE b.kBenachrichtigungsprofil = a.kBenachrichtigungsprofil AND b.kBenachrichtigungsprofilEreignis = a.kBenachrichtigungsprofilEreignis AND b.kAntwortkanal = {replaceParameter.ParameterName})");
                        
                        // A removed id never appears as a kept id, because duplicates are never
                        // added to the list of kept rows. This delete therefore removes no row
                        // that another pair targets.
                        mitarbeiterAndTicketsQueries.Add($"DELETE FROM tAntwortkanal WHERE kAntwortkanal = {removeParameter.ParameterName}");
                        // The kept address becomes the duplicate's trimmed address, for example '
                        // abc ' gives 'abc'; a null address sets it to null. With several
                        // duplicates of one kept row, the last update wins.
                        mitarbeiterAndTicketsQueries.Add($"UPDATE tAntwortkanal SET cAdresse = {adresseParameter.ParameterName} WHERE kAntwortkanal = {replaceParameter.ParameterName}");
                    }
                    
                    // The set's statements are joined with newlines and sent as one batch together
                    // with all of its parameters.
                    db.ExecuteNonQuery(string.Join(System.Environment.NewLine, mitarbeiterAndTicketsQueries), parameters);
                }
                
                // Commit is reached only after every set has run, so an exception leaves the using
                // block without committing.
                tran.Commit();
            }

            // Runs after the commit, outside the transaction, as the connection's last statement
            // before the using block disposes it.
            db.ExecuteNonQuery("SET QUOTED_IDENTIFIER ON");
        }
    }
    
    /// <summary>
    /// Keeps the first row of each group in bag and compares each later row only against bag. A
    /// match adds a pair (removed id, kept id, trimmed address), and no match makes the row a new
    /// kept entry.
    /// </summary>
    private HashSet<DubletteReplacer> FindDublettenAntwortkanaele(List<AntwortkanalEntity> list)
    {
        var bag = new List<AntwortkanalEntity>();
        var hashSet = new HashSet<DubletteReplacer>();
        foreach (var antwortkanal in list)
        {
            // A non-empty address on either side requires equal nTyp and equal trimmed addresses,
            // ignoring case. Two empty or null addresses match regardless of type. For example,
            // with A(1, 'Abc') and C(2, null) kept, a row D(1, '') fails against A but merges into
            // C.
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
    /// Returns true if either comparison matches. Both arguments arrive trimmed and non-null,
    /// because null addresses are turned into empty strings before the call.
    /// </summary>
    private bool EqualsIgnoreCase(string one, string two)
    {
        // Vergleich einmal mit OrdinalIngnoreCase, da bei ToLower() z.B. "ß" -> "ẞ" umgewandelt wird.
        // StringComparison.InvariantCultureIgnoreCase diesen Fall wiederum nicht auf jedem System abdeckt.
        return one.Equals(two, StringComparison.OrdinalIgnoreCase) || one.Equals(two, StringComparison.InvariantCultureIgnoreCase);
    }
}
