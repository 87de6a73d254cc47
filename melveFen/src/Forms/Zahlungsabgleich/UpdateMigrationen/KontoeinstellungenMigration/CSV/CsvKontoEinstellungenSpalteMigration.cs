using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.CSV
{
    /// <summary>
    /// Dient zum Speichern der Einstellungen für eine CSV-Spalte.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    internal sealed class CsvKontoEinstellungenSpalteMigration
    {
        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse <see cref="CsvKontoEinstellungenSpalteMigration"/>.
        /// </summary>
        public CsvKontoEinstellungenSpalteMigration()
        {
        }

        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse <see cref="CsvKontoEinstellungenSpalteMigration"/>.
        /// </summary>
        public CsvKontoEinstellungenSpalteMigration(int spaltennummer) : this(spaltennummer, CsvSpaltenMigration.CsvSpaltentyp.Ignorieren) => Spaltennummer = spaltennummer;

        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse <see cref="CsvKontoEinstellungenSpalteMigration"/>.
        /// </summary>
        public CsvKontoEinstellungenSpalteMigration(int spaltennummer, CsvSpaltenMigration.CsvSpaltentyp spaltentyp)
        {
            // Used by the column editor and by the chained constructor, which defaults the type to
            // Ignorieren.
            Spaltennummer = spaltennummer;
            Spaltentyp = spaltentyp;
        }

        /// <summary>
        /// Spaltennummer dieser Spalte
        /// </summary>
        [JsonProperty(nameof(Spaltennummer))]
        public int Spaltennummer { get; set; }

        /// <summary>
        /// Typ der Spalte
        /// </summary>
        [JsonProperty(nameof(Spaltentyp))]
        public CsvSpaltenMigration.CsvSpaltentyp Spaltentyp { get; set; }
    }
}
