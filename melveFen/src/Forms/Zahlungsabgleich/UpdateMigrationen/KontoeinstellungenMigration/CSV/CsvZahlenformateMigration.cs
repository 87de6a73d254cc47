/*
 * Mirrors CsvZahlenformate for settings migration: German and English number formats in the same
 * order, with the same Description texts and resource display names.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.CSV
{
    enum CsvZahlenformateMigration
    {
        [Description("Deutsch"), Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_NumberFormat_German))] Deutsch,
        [Description("Englisch"), Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.CsvForm_ComboBox_NumberFormat_English))] Englisch
    }
}
