/*
 * Mirrors CsvTrennzeichen for settings migration: comma, semicolon and tab in the same order, with
 * the same resource-based display names.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.CSV
{
    enum CsvTrennzeichenMigration
    {
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Separator_Comma))] Komma,
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Separator_Semicolon))] Semikolon,
        /// <summary>
        /// Tabulator means the tab character.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Separator_Tabulator))] Tabulator
    }
}
