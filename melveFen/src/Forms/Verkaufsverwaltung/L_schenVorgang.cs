/*
 * Names the kind of document whose deletion the user confirms; each member shows the display text
 * of its resource key.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Verkaufsverwaltung.Resources;

namespace melveFen.Forms.Verkaufsverwaltung
{
    /// <summary>
    /// Die Art des Vorgangs, dessen Löschen der Benutzer bestätigt.
    /// </summary>
    public enum LöschenVorgang
    {
        /// <summary>
        /// No values are given, so the members number 0 to 4 in declaration order. Inserting or
        /// reordering a member changes the numbers of those after it.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_LoeschenVorgangEnum_Auftraege))]
        Auftrag,
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_LoeschenVorgangEnum_Angebote))]
        Angebot,
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_LoeschenVorgangEnum_Abonnements))]
        Abonnement,
        /// <summary>
        /// Rechnung's text names both invoices and corrections, while Rechnungskorrektur has a text
        /// of its own.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_LoeschenVorgangEnum_RechnungenUndKorrekturen))]
        Rechnung,
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_LoeschenVorgangEnum_Rechnungskorrekturen))]
        Rechnungskorrektur
    }
}
