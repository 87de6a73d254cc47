/*
 * Wraps one position of a correction for display. Its three columns use the same resource keys,
 * indexes and widths as RechnungspositionViewModel, so both position lists look alike.
 */
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungskorrekturliste;

namespace melveFen.Forms.Verkaufsverwaltung.Rechnungskorrekturliste.Models
{
    /// <summary>
    /// One position of the chosen invoice correction in its position list, as an invoice's position.
    /// </summary>
    public class RechnungskorrekturpositionViewModel : IArtikel
    {
        /// <summary>
        /// Every property reads through to this position on each access. A null position is
        /// accepted by the constructor and throws only when a property is read.
        /// </summary>
        private readonly RechnungskorrekturpositionBase _position;

        public RechnungskorrekturpositionViewModel(RechnungskorrekturpositionBase position)
        {
            _position = position;
        }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Artikelnummer))]
        [ListViewColumn("Artikelnummer", DisplayIndex = 1, Width = 150)]
        public string Artikelnummer => _position.Artikelnummer;

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_ArtikelBeschreibung))]
        [ListViewColumn("Beschreibung", DisplayIndex = 2, Width = 150)]
        public string Name => _position.Name;

        /// <summary>
        /// A missing quantity stays null here instead of being turned into zero.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Anzahl))]
        [ListViewColumn("Anzahl", DisplayIndex = 3, Width = 75)]
        public decimal? Anzahl => _position.Anzahl;

        /// <summary>
        /// This has no column attributes, so it is not shown in the list. It exposes the position's
        /// article key for use outside the grid.
        /// </summary>
        public int kArtikel => _position.kArtikel;
    }
}
