namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    /// <summary>
    /// Holds one import mode for printing sets and a separate one for printing templates.
    /// </summary>
    public class StandardvorlagenImportSettings
    {
        /// <summary>
        /// Import mode for printing sets
        /// </summary>
        public StandardvorlagenImportMode VorlagensetImportMode { get; set; }

        /// <summary>
        /// Import mode for printing templates
        /// </summary>
        public StandardvorlagenImportMode VorlagenImportMode { get; set; }
    }
}
