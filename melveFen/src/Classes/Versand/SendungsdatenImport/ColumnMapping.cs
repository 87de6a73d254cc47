namespace melveFen.Classes.Versand.SendungsdatenImport
{
    /// <summary>
    /// Wrapper um die Spaltenindizes für eine flexibles ColumnMapping
    /// </summary>
    public class ColumnMapping
    {
        /// <summary>
        /// Wert, welcher angibt, dass für diese Spalte kein Mapping exisitert
        /// </summary>
        public const int UNKNOWN_COLUMN = -1;

        /// <summary>
        /// Spaltenindex für tversand.kVersand
        /// </summary>
        public int nSpalteId;

        /// <summary>
        /// Spaltenindex für tversand.dVersandDatum
        /// </summary>
        public int nSpalteVersandDatum;

        /// <summary>
        /// Spaltenindex für tversand.cZuordnungTrackingNummer
        /// </summary>
        public int nSpalteTrackingNummer;

        /// <summary>
        /// Spaltenindex für tversand.cVersandinfo
        /// </summary>
        public int nSpalteVersandInfo;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ColumnMapping"/> Klasse.
        /// </summary>
        public ColumnMapping()
        {
            // Alle Spaltenindizes auf "unbekannte Spalte" setzen
            nSpalteId = UNKNOWN_COLUMN;
            // UNKNOWN_COLUMN (-1) is never a valid zero-based index, so callers must check for it
            // before reading a column.
            nSpalteVersandDatum = UNKNOWN_COLUMN;
            nSpalteTrackingNummer = UNKNOWN_COLUMN;
            nSpalteVersandInfo = UNKNOWN_COLUMN;
        }
    }
}
