/*
 * Moves the Ticketsystem text columns from nvarchar to varbinary in one pass over a single
 * connection. Run first loads the keys of every message, note, signature and predefined answer.
 * For each table it then fetches the full rows in groups of keys, stores the UTF-16 bytes of the
 * text in a ...Binary column and writes each group back. Only after all four conversions does it
 * rename the old text columns to ...Alt and add varbinary columns under the freed names, so the
 * conversions must run while the mapping classes still bind the original names. It then rebuilds
 * the signature table from the converted bytes and adds two indexes on tNachricht.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.Common;
using Microsoft.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using CYLATRO.Data.EntityContext.AdvancedSearch;
using CYLATRO.Database;
using CYLATRO.Database.ResultSetReaders;
using CYLATRO.Shared.Extensions;
using melveFen.Classes.Update.Interface;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

/// <summary>
/// Task zur Umstellung des Ticketsystems von nvarchar max auf varbinary
/// </summary>

#pragma warning disable CYLATROPreReleaseApiUsage
internal class TicketsystemVarbinaryFieldsPostVersionedTask : IInlineUpdateTask
#pragma warning restore CYLATROPreReleaseApiUsage
{
    /// <summary>
    /// Encoding.Unicode is UTF-16 little-endian, and GetBytes writes no byte order mark, so n
    /// characters outside surrogate pairs become 2n bytes. For example, "&lt;p&gt;" gives 6 bytes,
    /// the rate the column sizes in ExecuteColumnScript assume.
    /// </summary>
    private static readonly Encoding _unicode = Encoding.Unicode;

    public int Sort => 1;
    public Version Version => new Version(1, 5, 16, 0);

    public void Run()
    {
        // One builder serves all four conversions, so every call to Next, for any table, goes
        // through the same instance.
        ErweiterteSucheParameterBuilder advancedSearchParameterBuilder = new ErweiterteSucheParameterBuilder();

        using var connection = DbConnectionManager.Current.GetDbConnection();

        // Only keys are loaded here, through the key-only Alt classes; the text itself is read
        // later one group at a time, so a whole table's text is never held at once.
        var nachrichten = connection.FindAll<NachrichtAlt>();
        var notizen = connection.FindAll<NotizAlt>();
        var ausgangskanalSignaturen = connection.FindAll<AusgangskanalEmailBenutzerSignaturAlt>();
        var vordefinierteAntworten = connection.FindAll<VordefinierteAntwortAlt>();

        // The conversions must precede the renames below: Nachricht, Notiz and the others bind
        // cInhaltHtml, cInhalt and cSignaturHtml by name, and once ExecuteColumnScript has run
        // those names point to new, empty varbinary columns.
        ConvertNachricht(nachrichten, advancedSearchParameterBuilder, connection);
        ConvertNotiz(notizen, advancedSearchParameterBuilder, connection);
        ConvertAusgangskanalEmailBenutzerSignatur(ausgangskanalSignaturen, advancedSearchParameterBuilder, connection);
        ConvertVordefinierteAntwort(vordefinierteAntworten, advancedSearchParameterBuilder, connection);

        // Spaltenumbenennung und Datentyp-Änderungen
        connection.ExecuteNonQuery("EXEC sp_rename '[Ticketsystem].[tAusgangskanalEmailBenutzerSignatur].cSignaturHtml', 'cSignaturHtmlAlt', 'COLUMN';");
        // Renaming frees the original names so ExecuteColumnScript can ADD varbinary columns under
        // them; adding first would fail because a column of that name already exists.
        connection.ExecuteNonQuery("EXEC sp_rename '[Ticketsystem].[tNachricht].cInhaltHtml', 'cInhaltHtmlAlt', 'COLUMN';");
        connection.ExecuteNonQuery("EXEC sp_rename '[Ticketsystem].[tNotiz].cInhalt', 'cInhaltAlt', 'COLUMN';");
        connection.ExecuteNonQuery("EXEC sp_rename '[Ticketsystem].[tVordefinierteAntwort].cInhalt', 'cInhaltAlt', 'COLUMN';");
        connection.ExecuteNonQuery("EXEC sp_rename '[Ticketsystem].[tNachrichtVorlage].cInhalt', 'cInhaltAlt', 'COLUMN';");

        // Order matters here: the new columns need the freed names, the signature rebuild reads
        // the cSignaturHtmlBinary values filled by the conversion, and the indexes come last on
        // the finished tNachricht.
        ExecuteColumnScript(connection);
        ExecuteSchemaScript(connection);
        ExecuteCreateScriptForIndex_2300(connection);
        ExecuteCreateScriptForIndex_2302(connection);
    }

    private static void ConvertAusgangskanalEmailBenutzerSignatur(IList<AusgangskanalEmailBenutzerSignaturAlt> messageList,
        ErweiterteSucheParameterBuilder advancedSearchParameterBuilder, SqlConnection connection)
    {
        // Each group of keys becomes one parameterized SELECT and one Update. With groups of 100,
        // 250 rows give groups of 100, 100 and 50 keys, so three round trips.
        foreach (var messageGroup in messageList.InSetsOf(100))
        {
            // Each key becomes its own parameter from Next, so the values reach SQL Server as
            // parameters and only their names appear in the statement text.
            var parameters = messageGroup
                .Select(messageKey => advancedSearchParameterBuilder.Next(messageKey.kAusgangskanalEmailBenutzerSignatur))
                .ToArray();

            // Joining the parameter names gives the IN list, so three parameters yield three
            // comma-separated names; the group's size fixes the list's length.
            var sqlCondition = string.Join(",", parameters.Select(parameter => parameter.ParameterName));
            var statement = $"SELECT * FROM [Ticketsystem].[tAusgangskanalEmailBenutzerSignatur] WHERE [kAusgangskanalEmailBenutzerSignatur] IN ({sqlCondition})";

            // SELECT * returns the full row, which is mapped onto the class holding the text, the
            // binary column and the [Key] property.
            IList<AusgangskanalEmailBenutzerSignatur> encodedMessages = connection.FindAllWhere<AusgangskanalEmailBenutzerSignatur>(statement, MissingPropertiesAction.CommandError, MultipleResultSetsOption.FirstResultSetOnly, parameters);

            foreach (var message in encodedMessages)
            {
                // GetBytes needs a non-null string and throws ArgumentNullException for a NULL
                // signature, which stops the whole Run.
                message.cSignaturHtmlBinary = _unicode.GetBytes(message.cSignaturHtml);
            }
            // The whole group is written back in one Update call, after every row in it has its
            // bytes.
            connection.Update(encodedMessages);
        }
    }

    private static void ConvertNachricht(IList<NachrichtAlt> messageList,
        ErweiterteSucheParameterBuilder advancedSearchParameterBuilder, SqlConnection connection)
    {
        // Same batching as the signature conversion, here over tNachricht keyed by kNachricht;
        // cInhaltHtml is the only column whose new type is VARBINARY(MAX).
        foreach (var messageGroup in messageList.InSetsOf(100))
        {
            var parameters = messageGroup
                .Select(messageKey => advancedSearchParameterBuilder.Next(messageKey.kNachricht))
                .ToArray();

            var sqlCondition = string.Join(",", parameters.Select(parameter => parameter.ParameterName));
            var statement = $"SELECT * FROM [Ticketsystem].[tNachricht] WHERE [kNachricht] IN ({sqlCondition})";

            IList<Nachricht> encodedMessages = connection.FindAllWhere<Nachricht>(statement, MissingPropertiesAction.CommandError, MultipleResultSetsOption.FirstResultSetOnly, parameters);

            foreach (var message in encodedMessages)
            {
                // A message of 5000 characters outside surrogate pairs yields 10000 bytes, more
                // than any fixed-size varbinary holds.
                message.cInhaltHtmlBinary = _unicode.GetBytes(message.cInhaltHtml);
            }
            connection.Update(encodedMessages);
        }
    }

    private static void ConvertNotiz(IList<NotizAlt> messageList,
        ErweiterteSucheParameterBuilder advancedSearchParameterBuilder, SqlConnection connection)
    {
        // Same batching over tNotiz; the text column is cInhalt, but its bytes go into
        // cInhaltHtmlBinary, as the Notiz mapping names it.
        foreach (var messageGroup in messageList.InSetsOf(100))
        {
            var parameters = messageGroup
                .Select(messageKey => advancedSearchParameterBuilder.Next(messageKey.kNotiz))
                .ToArray();

            var sqlCondition = string.Join(",", parameters.Select(parameter => parameter.ParameterName));
            var statement = $"SELECT * FROM [Ticketsystem].[tNotiz] WHERE [kNotiz] IN ({sqlCondition})";

            IList<Notiz> encodedMessages = connection.FindAllWhere<Notiz>(statement, MissingPropertiesAction.CommandError, MultipleResultSetsOption.FirstResultSetOnly, parameters);

            foreach (var message in encodedMessages)
            {
                message.cInhaltHtmlBinary = _unicode.GetBytes(message.cInhalt);
            }
            connection.Update(encodedMessages);
        }
    }

    private static void ConvertVordefinierteAntwort(IList<VordefinierteAntwortAlt> messageList,
        ErweiterteSucheParameterBuilder advancedSearchParameterBuilder, SqlConnection connection)
    {
        // Same batching over tVordefinierteAntwort, which also writes cInhalt's bytes into
        // cInhaltHtmlBinary.
        foreach (var messageGroup in messageList.InSetsOf(100))
        {
            var parameters = messageGroup
                .Select(messageKey => advancedSearchParameterBuilder.Next(messageKey.kVordefinierteAntwort))
                .ToArray();

            var sqlCondition = string.Join(",", parameters.Select(parameter => parameter.ParameterName));
            var statement = $"SELECT * FROM [Ticketsystem].[tVordefinierteAntwort] WHERE [kVordefinierteAntwort] IN ({sqlCondition})";

            IList<VordefinierteAntwort> encodedMessages = connection.FindAllWhere<VordefinierteAntwort>(statement, MissingPropertiesAction.CommandError, MultipleResultSetsOption.FirstResultSetOnly, parameters);

            foreach (var message in encodedMessages)
            {
                // As in the other loops, GetBytes throws if cInhalt is NULL.
                message.cInhaltHtmlBinary = _unicode.GetBytes(message.cInhalt);
            }
            connection.Update(encodedMessages);
        }
    }

    /// <summary>
    /// Sizes in bytes of UTF-16 text: 800 holds 400 characters, 500 holds 250, 300 holds 150, and
    /// 5000 holds 2500; a message's text takes MAX, as no varbinary but MAX holds more than 8000 bytes.
    /// </summary>
    private static void ExecuteColumnScript(SqlConnection connection)
    {
        var sqlStatements = @"
            ALTER TABLE [Ticketsystem].[tAusgangskanalEmailBenutzerSignatur] ADD [cSignaturHtml] VARBINARY(800);
            ALTER TABLE [Ticketsystem].[tNachricht] ADD [cInhaltHtml] VARBINARY(MAX);
            ALTER TABLE [Ticketsystem].[tNotiz] ADD [cInhalt] VARBINARY(500);
            ALTER TABLE [Ticketsystem].[tVordefinierteAntwort] ADD [cInhalt] VARBINARY(300);
            ALTER TABLE [Ticketsystem].[tNachrichtVorlage] ADD [cInhalt] VARBINARY(5000);";

        // Splitting on ';' with RemoveEmptyEntries drops the empty piece after the final
        // semicolon, so exactly five ALTER statements run, each in its own ExecuteNonQuery call.
        // The line breaks left at the start of each piece are only whitespace to SQL Server.
        foreach (var statement in sqlStatements.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
        {
            connection.ExecuteNonQuery(statement);
        }
    }

    // POST Umbauten
    private static void ExecuteSchemaScript(SqlConnection connection)
    {
        // Rebuilds the signature table with the key, kMandant, kBenutzer and a varbinary(800)
        // cSignaturHtml. Its rows are kept aside first and written back, cSignaturHtml taking the
        // binary text converted above; any other columns are gone after the DROP.
        connection.ExecuteNonQuery(@"
                                SELECT [kAusgangskanalEmailBenutzerSignatur], [kMandant], [kBenutzer], [cSignaturHtmlBinary]
                                INTO #tAusgangskanalEmailBenutzerSignatur
                                FROM [Ticketsystem].[tAusgangskanalEmailBenutzerSignatur]

                                DROP TABLE [Ticketsystem].[tAusgangskanalEmailBenutzerSignatur]
                             
                                CREATE TABLE [Ticketsystem].[tAusgangskanalEmailBenutzerSignatur](
	                            [kAusgangskanalEmailBenutzerSignatur] [int] NOT NULL,
	                            [kMandant] [int] NOT NULL,
	                            [kBenutzer] [int] NOT NULL,
	                            [cSignaturHtml] [varbinary](800) NULL,
                             CONSTRAINT [PK_tAusgangskanalEmailBenutzerSignatur] PRIMARY KEY CLUSTERED 
                            (
	                            [kAusgangskanalEmailBenutzerSignatur] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]

                                INSERT INTO [Ticketsystem].[tAusgangskanalEmailBenutzerSignatur] ([kAusgangskanalEmailBenutzerSignatur], [kMandant], [kBenutzer], [cSignaturHtml])
                                SELECT [kAusgangskanalEmailBenutzerSignatur], [kMandant], [kBenutzer], [cSignaturHtmlBinary]
                                FROM #tAusgangskanalEmailBenutzerSignatur

                                DROP TABLE #tAusgangskanalEmailBenutzerSignatur");
    }

#pragma warning disable CYLATROPreReleaseApiUsage
    private static void ExecuteCreateScriptForIndex_2300(SqlConnection connection)
    {
        // The keys kMandant, nEntfernt and nNachrichtenTyp come before dErstellt DESC, so within
        // one combination of the three the rows lie newest first. With DROP_EXISTING = OFF, the
        // CREATE fails if an index of this name already exists on tNachricht, and the exception
        // ends Run at its last steps.
        string sql = @"CREATE NONCLUSTERED INDEX [IDX_tNachricht_2300] ON [Ticketsystem].[tNachricht]
                    (
	                    [kMandant] ASC,
	                    [nEntfernt] ASC,
	                    [nNachrichtenTyp] ASC,
	                    [dErstellt] DESC
                    )WITH (DROP_EXISTING = OFF)";

        connection.ExecuteNonQuery(sql);
    }

    private static void ExecuteCreateScriptForIndex_2302(SqlConnection connection)
    {
        // The INCLUDE columns are stored only at the leaf level. A query that seeks on kMandant,
        // nNachrichtenTyp and nGelesen and reads dErstellt, kTicketEmpfaenger or nEntfernt can
        // then be answered from this index without visiting the clustered rows.
        string sql = @"CREATE NONCLUSTERED INDEX [IDX_tNachricht_2302] ON [Ticketsystem].[tNachricht]
                    (
	                    [kMandant] ASC,
	                    [nNachrichtenTyp] ASC,
	                    [nGelesen] ASC
                    )
                    INCLUDE([dErstellt],[kTicketEmpfaenger],[nEntfernt])
                    WITH (DROP_EXISTING = OFF)";

        connection.ExecuteNonQuery(sql);
    }
#pragma warning restore CYLATROPreReleaseApiUsage

    /// <summary>
    /// Full mapping for tNachricht during conversion: it reads the text as a string and writes the
    /// bytes, and its [Key] marks kNachricht as the row identity. It binds cInhaltHtml by name, so
    /// it maps the text only before Run renames that column.
    /// </summary>
    [Table("tNachricht", Schema = "Ticketsystem")]
    private class Nachricht
    {
        [Column("kNachricht")]
        [Key]
        public int kNachricht { get; set; }

        [Column("cInhaltHtml")]
        public string cInhaltHtml { get; set; }

        [Column("cInhaltHtmlBinary")]
        public byte[] cInhaltHtmlBinary { get; set; }
    }

    /// <summary>
    /// Key-only mapping: FindAll fills just kNachricht, which is enough to build the IN lists
    /// without reading any message text.
    /// </summary>
    [Table("tNachricht", Schema = "Ticketsystem")]
    private class NachrichtAlt
    {
        [Column("kNachricht")]
        public int kNachricht { get; set; }
    }

    /// <summary>
    /// Maps tNotiz's cInhalt text and the cInhaltHtmlBinary column that the conversion fills, with
    /// kNotiz as [Key].
    /// </summary>
    [Table("tNotiz", Schema = "Ticketsystem")]
    private class Notiz
    {
        [Key]
        [Column("kNotiz")]
        public int kNotiz { get; set; }

        [Column("cInhalt")]
        public string cInhalt { get; set; }

        [Column("cInhaltHtmlBinary")]
        public byte[] cInhaltHtmlBinary { get; set; }
    }

    /// <summary>
    /// Key-only mapping for tNotiz, used to enumerate the kNotiz values.
    /// </summary>
    [Table("tNotiz", Schema = "Ticketsystem")]
    private class NotizAlt
    {
        [Column("kNotiz")]
        public int kNotiz { get; set; }
    }

    /// <summary>
    /// Maps the signature text and cSignaturHtmlBinary, the column ExecuteSchemaScript later copies
    /// into the rebuilt table's cSignaturHtml.
    /// </summary>
    [Table("tAusgangskanalEmailBenutzerSignatur", Schema = "Ticketsystem")]
    private class AusgangskanalEmailBenutzerSignatur
    {
        [Key]
        [Column("kAusgangskanalEmailBenutzerSignatur")]
        public int kAusgangskanalEmailBenutzerSignatur { get; set; }

        [Column("cSignaturHtml")]
        public string cSignaturHtml { get; set; }

        [Column("cSignaturHtmlBinary")]
        public byte[] cSignaturHtmlBinary { get; set; }
    }

    /// <summary>
    /// Key-only, like the other Alt classes, so loading every signature key reads no signature
    /// text.
    /// </summary>
    [Table("tAusgangskanalEmailBenutzerSignatur", Schema = "Ticketsystem")]
    private class AusgangskanalEmailBenutzerSignaturAlt
    {
        [Column("kAusgangskanalEmailBenutzerSignatur")]
        public int kAusgangskanalEmailBenutzerSignatur { get; set; }
    }

    /// <summary>
    /// Same shape as Notiz: the cInhalt text is read, its bytes go to cInhaltHtmlBinary, and
    /// kVordefinierteAntwort is the key.
    /// </summary>
    [Table("tVordefinierteAntwort", Schema = "Ticketsystem")]
    private class VordefinierteAntwort
    {
        [Column("kVordefinierteAntwort")]
        [Key]
        public int kVordefinierteAntwort { get; set; }

        [Column("cInhalt")]
        public string cInhalt { get; set; }

        [Column("cInhaltHtmlBinary")]
        public byte[] cInhaltHtmlBinary { get; set; }
    }

    /// <summary>
    /// Key-only mapping for tVordefinierteAntwort, used to drive its groups.
    /// </summary>
    [Table("tVordefinierteAntwort", Schema = "Ticketsystem")]
    private class VordefinierteAntwortAlt
    {
        [Column("kVordefinierteAntwort")]
        public int kVordefinierteAntwort { get; set; }
    }
}
