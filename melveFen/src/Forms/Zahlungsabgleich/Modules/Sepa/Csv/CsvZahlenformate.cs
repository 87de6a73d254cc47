/*
 * Number formats for CSV import, German or English. Each has a fixed German Description and a
 * localized display name from the resources.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv
{
    enum CsvZahlenformate
    {
        [Description("Deutsch"), Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_NumberFormat_German))] Deutsch,
        [Description("Englisch"), Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_NumberFormat_English))] Englisch
    }
}
