using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.CSV
{
    /// <summary>
    /// Wird verwendet um die Kontoeinstellungen des CSV-Moduls zu speichern/laden.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    internal sealed class CsvAccountSettingsAfterMigration
    {
        /// <summary>
        /// Erzeugt eine Instanz der Klasse <see cref="CsvAccountSettingsAfterMigration"/>.
        /// </summary>
        public CsvAccountSettingsAfterMigration()
        {
            // Startzeile is counted from 1; StartzeileAlsIndex turns it into a 0-based index.
            Startzeile = 1;
            Definitionen = new List<CsvKontoEinstellungenSpalteMigration>();
            Trennzeichen = 1;
        }

        /// <summary>
        /// Erzeugt eine Instanz der Klasse <see cref="CsvAccountSettingsAfterMigration"/>.
        /// </summary>
        /// <param name="data">
        /// Das Datenobjekt, dessen Informationen auf diese Instanz übertragen werden soll.
        /// </param>
        public CsvAccountSettingsAfterMigration(CsvAccountSettingsAfterMigration data)
        {
            // Copies the values and creates a new list of column definitions; the column objects
            // themselves are shared.
            Startzeile = data.Startzeile;
            Trennzeichen = data.Trennzeichen;
            Datumsformat = data.Datumsformat;
            Textkodierung = data.Textkodierung;
            Zahlenformat = data.Zahlenformat;
            Definitionen = new List<CsvKontoEinstellungenSpalteMigration>(data.Definitionen);
        }

        /// <summary>
        /// Die erste Zeile, ab der der Zahlungsabgleich CSV starten soll.
        /// </summary>
        [JsonProperty(nameof(Startzeile))]
        public int Startzeile { get; set; }

        /// <summary>
        /// Das Trennzeichen, mit denen die Werte in der CSV-Datei getrennt sind.
        /// </summary>
        [JsonProperty(nameof(Trennzeichen))]
        public int Trennzeichen { get; set; }

        /// <summary>
        /// Das Datumsformat der in der CSV-Datei verwendeten Datumsangaben.
        /// </summary>
        [JsonProperty(nameof(Datumsformat))]
        public int Datumsformat { get; set; }

        /// <summary>
        /// Die in der .csv-Datei verwendete Textkodierung.
        /// </summary>
        [System.ComponentModel.DefaultValue(CsvTextkodierungMigration.Windows1252)]
        [JsonProperty(nameof(Textkodierung))]
        public int Textkodierung { get; set; }

        /// <summary>
        /// Das in der .csv-Datei verwendete Zahlenformat.
        /// </summary>
        [System.ComponentModel.DefaultValue(CsvZahlenformateMigration.Deutsch)]
        [JsonProperty(nameof(Zahlenformat))]
        public int Zahlenformat { get; set; }

        /// <summary>
        /// Die Definitionen der Spalten.
        /// </summary>
        [JsonProperty(nameof(Definitionen))]
        public IList<CsvKontoEinstellungenSpalteMigration> Definitionen { get; set; }

        /// <summary>
        /// Der Index der Zeilen, ab der der Zahlungsabgleich CSV starten soll.
        /// </summary>
        [JsonIgnore]
        public int StartzeileAlsIndex => Startzeile - 1;
    }
}
