using System.Collections.Generic;
using CYLATRO.Database;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Zeilen aus dbo.tUniqueSession.
    /// </summary>
    public static class cylatroUniquesessionList
    {
        /// <summary>Die Sitzung, die den Kontext belegt (keine oder eine).</summary>
        public static IList<cylatroUniquesession> FindByContext(string cContext)
        {
            using (IDatabaseConnection oConnection = DB.DatabaseConnection())
            {
                return oConnection.Query<cylatroUniquesession>("SELECT * FROM dbo.tUniqueSession WHERE cContext = @cContext", new { cContext });
            }
        }
    }
}
