/*
 * Field separators for CSV import: comma, semicolon or tab. Each is labelled through a resource
 * string for the combo box.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv
{
    enum CsvTrennzeichen
    {
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Separator_Comma))] Komma,
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Separator_Semicolon))] Semikolon,
        /// <summary>
        /// Tabulator means the tab character.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_Separator_Tabulator))] Tabulator
    }
}
