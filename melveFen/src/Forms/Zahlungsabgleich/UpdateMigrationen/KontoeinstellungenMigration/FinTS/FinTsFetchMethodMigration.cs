/*
 * Mirrors FinTsFetchMethod for settings migration: SWIFT and SEPA in the same order, with the same
 * resource display names and no Swiss variant.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.FinTS
{
    enum FinTsFetchMethodMigration
    {
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.FinTs_Kontoeinstellungen_FinTsUmsatzabrufMethode_SwiftFormat))] Swift,
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.FinTs_Kontoeinstellungen_FinTsUmsatzabrufMethode_SepaFormat))] Sepa
    }
}
