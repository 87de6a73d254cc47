/*
 * CSV import profile that extends the account settings with a start row, delimiter, date format,
 * text encoding, number format, column definitions and a profile name. A new profile gets a
 * default name, start row 1, delimiter code 1 and an empty definition list. The copy constructor
 * first lets the base copy the inherited fields, then copies its own.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv
{
    [JsonObject(MemberSerialization.OptIn)]
    public class CsvKontoEinstellungen : ZahlungsabgleichKontoEinstellungen
    {
        string _profilname;

        public CsvKontoEinstellungen()
        {
            // Startzeile is 1-based. StartzeileAlsIndex converts it to a 0-based index.
            Startzeile = 1;
            Profilname = ZahlungResources.CsvData_CsvData_Neues_CSV_Profil;
            Definitionen = new List<CsvKontoEinstellungenSpalte>();
            Trennzeichen = 1;
        }
        /// <summary>
        /// The base constructor runs first, so a null source throws ArgumentNullException there,
        /// before this body dereferences data.
        /// </summary>
        public CsvKontoEinstellungen(CsvKontoEinstellungen data) : base(data)
        {
            Profilname = data.Profilname;
            Startzeile = data.Startzeile;
            Trennzeichen = data.Trennzeichen;
            Datumsformat = data.Datumsformat;
            Textkodierung = data.Textkodierung;
            Zahlenformat = data.Zahlenformat;
            // ToList builds a new list, so adding or removing definitions on the copy does not
            // change the source profile's list.
            Definitionen = data.Definitionen.ToList();
        }

        [JsonProperty("Startzeile")]
        public int Startzeile
        {
            get; set;
        }

        [JsonProperty("Trennzeichen")]
        public int Trennzeichen
        {
            get; set;
        }

        [JsonProperty("Datumsformat")]
        public int Datumsformat
        {
            get; set;
        }

        [DefaultValue(CsvTextkodierung.Windows1252)]
        [JsonProperty("Textkodierung")]
        public int Textkodierung
        {
            get; set;
        }

        [DefaultValue(CsvZahlenformate.Deutsch)]
        [JsonProperty("Zahlenformat")]
        public int Zahlenformat
        {
            get; set;
        }

        [JsonProperty("Definitionen")]
        public IList<CsvKontoEinstellungenSpalte> Definitionen
        {
            get; set;
        }

        [JsonProperty("Profilname")]
        public string Profilname
        {
            get { return _profilname; }
            set
            {
                // Null or empty values are ignored and the previous name is kept. For example,
                // assigning "" after construction leaves the default profile name in place.
                if (string.IsNullOrEmpty(value))
                    return;

                _profilname = value;
            }
        }

        /// <summary>
        /// Derived value with no setter, so it is written to JSON but computed from Startzeile
        /// rather than restored. For example, Startzeile 1 gives 0 and Startzeile 3 gives 2.
        /// </summary>
        [JsonProperty("StartzeileAlsIndex")]
        public int StartzeileAlsIndex
        {
            get { return Startzeile - 1; }
        }
    }
}
