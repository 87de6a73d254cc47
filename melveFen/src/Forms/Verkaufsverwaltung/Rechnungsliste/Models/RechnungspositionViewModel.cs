/*
 * Wraps one invoice position for the invoice list's position grid. It exposes the article number,
 * description and quantity as columns, and the article key without a column.
 */
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste;

namespace melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models
{
    /// <summary>
    /// One position of the chosen invoice in the invoice list's position list.
    /// </summary>
    public class RechnungspositionViewModel : IArtikel
    {
        /// <summary>
        /// Every property reads this position on each access. A null position fails only when a
        /// property is read.
        /// </summary>
        private readonly RechnungspositionBase _position;

        public RechnungspositionViewModel(RechnungspositionBase position)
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
        /// A null quantity is passed through unchanged.
        /// </summary>
        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Anzahl))]
        [ListViewColumn("Anzahl", DisplayIndex = 3, Width = 75)]
        public decimal? Anzahl => _position.Anzahl;

        /// <summary>
        /// This has no column attributes, so it never appears in the grid. It only carries the
        /// article key for callers.
        /// </summary>
        public int kArtikel => _position.kArtikel;
    }
}
