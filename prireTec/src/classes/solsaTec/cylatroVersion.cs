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

        /// <summary>Die Version der Programmdateien, z. B. "1.0.0.0".</summary>
        public static string ProgramVersionAsString => typeof(cylatroVersion).Assembly.GetName().Version.ToString();
    }
}
