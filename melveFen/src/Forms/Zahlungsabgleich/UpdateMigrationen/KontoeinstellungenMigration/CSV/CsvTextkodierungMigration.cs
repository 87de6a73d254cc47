/*
 * Mirrors CsvTextkodierung for settings migration: the same two encodings in the same order,
 * labelled through the same resource strings.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.CSV
{
    enum CsvTextkodierungMigration
    {
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Encoding_WesternEurope))] Windows1252,
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Encoding_Utf8))] Utf8
    }
}
