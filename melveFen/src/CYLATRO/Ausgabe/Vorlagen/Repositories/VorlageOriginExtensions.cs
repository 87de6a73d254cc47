namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    public static class VorlageOriginExtensions
    {
        /// <summary>True for a template taken over by an import.</summary>
        public static bool IsFromImport(this VorlageOrigin origin) => origin == VorlageOrigin.Import;
    }
}
