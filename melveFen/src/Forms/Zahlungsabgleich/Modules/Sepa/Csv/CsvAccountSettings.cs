/*
 * Holds the settings for reading a CSV file (first data row, separator, date format, text
 * encoding, number format and column definitions) and is serialized with Newtonsoft.Json. Only the
 * members marked JsonProperty are written or read. The copy constructor lets callers edit a copy
 * without changing the source.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv;

[JsonObject(MemberSerialization.OptIn)]
internal sealed class CsvAccountSettings
{
    /// <summary>
    /// Starts at row 1 with a comma separator and no column definitions, while Datumsformat,
    /// Textkodierung and Zahlenformat stay at 0.
    /// </summary>
    public CsvAccountSettings()
    {
        Startzeile = 1;
        Definitionen = [];
        Trennzeichen = (int)CsvTrennzeichen.Komma;
    }

    public CsvAccountSettings(CsvAccountSettings data)
    {
        Startzeile = data.Startzeile;
        Trennzeichen = data.Trennzeichen;
        Datumsformat = data.Datumsformat;
        Textkodierung = data.Textkodierung;
        Zahlenformat = data.Zahlenformat;
        // ToList gives the copy its own list, so adding or removing definitions in the copy leaves
        // the source list unchanged.
        Definitionen = data.Definitionen.ToList();
    }

    [JsonProperty("Startzeile")]
    public int Startzeile { get; set; }

    [JsonProperty("Trennzeichen")]
    public int Trennzeichen { get; set; }

    [JsonProperty("Datumsformat")]
    public int Datumsformat { get; set; }

    [DefaultValue(CsvTextkodierung.Windows1252)]
    [JsonProperty("Textkodierung")]
    public int Textkodierung { get; set; }

    [DefaultValue(CsvZahlenformate.Deutsch)]
    [JsonProperty("Zahlenformat")]
    public int Zahlenformat { get; set; }

    [JsonProperty("Definitionen")]
    public IList<CsvKontoEinstellungenSpalte> Definitionen { get; set; }

    /// <summary>
    /// Turns the 1-based Startzeile into a zero-based index, e.g. Startzeile 1 gives 0 and 3 gives
    /// 2; it is not serialized.
    /// </summary>
    [JsonIgnore]
    public int StartzeileAlsIndex => Startzeile - 1;
}
