using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Modules;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.CSV
{
    /// <summary>
    /// Wird verwendet um die Kontoeinstellungen des CSV-Moduls zu speichern/laden.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    internal sealed class CsvAccountSettingsBeforeMigration : ZahlungsabgleichKontoEinstellungenMigration
    {
        /// <summary>
        /// Stays null only when the setter never gets a non-empty value.
        /// </summary>
        private string _profilname;

        /// <summary>
        /// Erzeugt eine Instanz der Klasse <see cref="CsvAccountSettingsBeforeMigration"/>.
        /// </summary>
        public CsvAccountSettingsBeforeMigration()
        {
            Startzeile = 1;
            // New profiles get a localized default name, which empty values can never overwrite.
            Profilname = ZahlungResources.CsvData_CsvData_Neues_CSV_Profil;
            Definitionen = new List<CsvKontoEinstellungenSpalteMigration>();
            Trennzeichen = 1;
        }

        /// <summary>
        /// Erzeugt eine Instanz der Klasse <see cref="CsvAccountSettingsBeforeMigration"/>.
        /// </summary>
        /// <param name="data">
        /// Das Datenobjekt, dessen Informationen auf diese Instanz übertragen werden soll.
        /// </param>
        public CsvAccountSettingsBeforeMigration(CsvAccountSettingsBeforeMigration data) : base(data)
        {
            // The base constructor copies the inherited settings.
            Profilname = data.Profilname;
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
        /// Der Name des Profils. Leere Werte werden beim Setzen ignoriert.
        /// </summary>
        [JsonProperty(nameof(Profilname))]
        public string Profilname
        {
            get => _profilname;
            set
            {
                // Null or empty values are ignored, so deserializing an empty name keeps the
                // current name.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                _profilname = value;
            }
        }

        /// <summary>
        /// Der Index der Zeilen, ab der der Zahlungsabgleich CSV starten soll.
        /// </summary>
        [JsonIgnore]
        public int StartzeileAlsIndex => Startzeile - 1;

        /// <summary>
        /// Versucht die Kontodatan anhand der übergebenen Daten zu deserialisieren.
        /// </summary>
        /// <param name="serializedSettings">
        /// Serialisiert die Einstellungen auszulesen.
        /// </param>
        /// <returns>
        /// Die Kontodaten oder <c>null</c> falls das Deserialisieren fehlschlägt.
        /// </returns>
        public static CsvAccountSettingsBeforeMigration Deserialize(string serializedSettings)
        {
            // Empty input gives a new default profile starting at row 1.
            if (string.IsNullOrEmpty(serializedSettings))
            {
                return new CsvAccountSettingsBeforeMigration();
            }

            // May return null, for example for the JSON text "null"; the caller then fails when it
            // accesses the result.
            return JsonConvert.DeserializeObject<CsvAccountSettingsBeforeMigration>(serializedSettings);
        }
    }
}
