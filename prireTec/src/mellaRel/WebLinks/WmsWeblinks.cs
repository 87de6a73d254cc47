namespace mellaRel.WebLinks
{
    /// <summary>
    /// Verweise auf die Hilfeseiten des WMS. Die Hilfeseiten gehören nicht zum Build; die Verweise sind leer.
    /// </summary>
    public static class WmsWeblinks
    {
        /// <summary>Hilfe zum Einrichten der Startparameter des MDE-Servers.</summary>
        public static string MdeParameterEinrichten => "";
    }
}
