namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Version des Programms.
    /// </summary>
    public partial class cylatroVersion : cylatroObject
    {
        public cylatroVersion()
            : base("tVersion")
        {
        }

        /// <summary>Die Version der angemeldeten Datenbank (cVersion aus dbo.tVersion), bei jedem Lesen aus der Datenbank.</summary>
        public static System.Version Current => new System.Version(CurrentAsString);

        /// <summary>Die Version der angemeldeten Datenbank als Text, z. B. "1.6.0.0".</summary>
        public static string CurrentAsString
        {
            get
            {
                using (CYLATRO.Database.IDatabaseConnection oConnection = DB.DatabaseConnection())
                {
                    return oConnection.ExecuteScalar<string>("SELECT TOP (1) cVersion FROM dbo.tVersion");
                }
            }
        }

        /// <summary>Die Version der Programmdateien, z. B. "1.0.0.0".</summary>
        public static string ProgramVersionAsString => typeof(cylatroVersion).Assembly.GetName().Version.ToString();
    }
}
