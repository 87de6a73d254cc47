/*
 * Mirrors EbicsFetchMethod for settings migration: SWIFT, SEPA and the Swiss SEPA variant in the
 * same order, with the same resource display names.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.EBICS
{
    public enum EbicsFetchMethodMigration
    {
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.Ebics_Kontoeinstellungen_EbicsUmsatzabrufMethode_SwiftFormat))] Swift,
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.Ebics_Kontoeinstellungen_EbicsUmsatzabrufMethode_SepaFormat))] Sepa,
        /// <summary>
        /// FinTsFetchMethodMigration has no counterpart to this member.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.Ebics_Kontoeinstellungen_EbicsUmsatzabrufMethode_SepaFormatSchweiz))] Schweiz,
    }
}
