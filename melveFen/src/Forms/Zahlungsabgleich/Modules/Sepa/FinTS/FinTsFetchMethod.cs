/*
 * Formats for fetching transactions over FinTS, SWIFT or SEPA, with localized display names.
 * Unlike EBICS, there is no Swiss variant.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS
{
    public enum FinTsFetchMethod
    {
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.FinTs_Kontoeinstellungen_FinTsUmsatzabrufMethode_SwiftFormat))] Swift,
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.FinTs_Kontoeinstellungen_FinTsUmsatzabrufMethode_SepaFormat))] Sepa
    }
}
