/*
 * Formats for fetching transactions over EBICS: SWIFT, SEPA or the Swiss SEPA variant, each with a
 * localized display name.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS
{
    public enum EbicsFetchMethod
    {
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.Ebics_Kontoeinstellungen_EbicsUmsatzabrufMethode_SwiftFormat))] Swift,
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.Ebics_Kontoeinstellungen_EbicsUmsatzabrufMethode_SepaFormat))] Sepa,
        /// <summary>
        /// The Swiss variant exists only here; FinTsFetchMethod has just Swift and Sepa.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.Ebics_Kontoeinstellungen_EbicsUmsatzabrufMethode_SepaFormatSchweiz))] Schweiz,
    }
}
