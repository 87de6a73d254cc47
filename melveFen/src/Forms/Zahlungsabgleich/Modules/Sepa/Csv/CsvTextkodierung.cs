/*
 * Text encodings for CSV import, Windows-1252 and UTF-8, each labelled through a resource string
 * for the combo box.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv
{
    enum CsvTextkodierung
    {
        /// <summary>
        /// Its label comes from the Western Europe resource entry.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Encoding_WesternEurope))] Windows1252,
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Encoding_Utf8))] Utf8
    }
}
