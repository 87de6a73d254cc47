using System.Collections.Generic;
using CYLATRO.Database;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Meldungen, die die Skripte eines Datenbank-Updates in dbo.tUpdateLog schreiben (je Modul eine Meldung).
    /// </summary>
    public static class cylatroUpdatelogList
    {
        /// <summary>Legt dbo.tUpdateLog an, wenn es sie noch nicht gibt.</summary>
        public static void CreateTableIfNotExists()
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                oConnection.ExecuteNonQuery("IF OBJECT_ID(N'dbo.tUpdateLog', N'U') IS NULL CREATE TABLE dbo.tUpdateLog (kUpdateLog int IDENTITY(1,1) NOT NULL PRIMARY KEY, cModul nvarchar(255) NULL, cMeldung nvarchar(max) NULL)");
            }
        }

        /// <summary>Der Schlüssel der letzten Meldung; 0, wenn es keine gibt.</summary>
        public static int GetLastPrimaryKey()
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                return oConnection.ExecuteScalar<int>("SELECT ISNULL(MAX(kUpdateLog), 0) FROM dbo.tUpdateLog");
            }
        }

        /// <summary>Die Meldungen nach dem Schlüssel <paramref name="kUpdateLog"/>, in der Reihenfolge, in der sie kamen.</summary>
        public static IList<cylatroUpdatelog> GetUpdateLogsAfterPrimaryKey(int kUpdateLog)
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                return new List<cylatroUpdatelog>(oConnection.Query<cylatroUpdatelog>(
                    "SELECT kUpdateLog, cModul, cMeldung FROM dbo.tUpdateLog WHERE kUpdateLog > @kUpdateLog ORDER BY kUpdateLog", new { kUpdateLog }));
            }
        }
    }
}
