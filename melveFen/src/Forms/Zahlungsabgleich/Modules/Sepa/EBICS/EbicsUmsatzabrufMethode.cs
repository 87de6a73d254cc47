/*
 * Defines the transaction retrieval methods selectable for EBICS, each member showing a localized
 * name from ZahlungResources through its Display attribute.
 */
using melveFen.Forms.Zahlungsabgleich.Resources;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS
{
    public enum EbicsUmsatzabrufMethode
    {
        /// <summary>
        /// Integer values are set explicitly, so reordering the members leaves any cast or stored
        /// number meaning the same method.
        /// </summary>
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.Ebics_Kontoeinstellungen_EbicsUmsatzabrufMethode_SwiftFormat))]
        Swift = 0,
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.Ebics_Kontoeinstellungen_EbicsUmsatzabrufMethode_SepaFormat))]
        Sepa = 1,
        [Display(ResourceType = typeof(ZahlungResources), Name = nameof(ZahlungResources.Ebics_Kontoeinstellungen_EbicsUmsatzabrufMethode_SepaFormatSchweiz))]
        Schweiz = 2,
    }
}
