using System.ComponentModel.DataAnnotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Classes;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models
{
    /// <summary>
    /// One position of the chosen order in the order list's position tree: a bill of materials' components stand under
    /// its head.
    /// </summary>
    public class AuftragspositionViewModel : ITreeViewNode, IPositionenViewModel
    {
        private readonly AuftragspositionBase _position;

        public AuftragspositionViewModel(AuftragspositionBase position)
        {
            _position = position;
        }

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Artikelnummer))]
        [ListViewColumn("Artikelnummer", DisplayIndex = 1, Width = 150)]
        public string Artikelnummer => _position.Artikelnummer;

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_ArtikelBeschreibung))]
        [ListViewColumn("Beschreibung", DisplayIndex = 2, Width = 150)]
        public string Name => _position.Name;

        [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Anzahl))]
        [ListViewColumn("Anzahl", DisplayIndex = 3, Width = 75)]
        public decimal? Anzahl => _position.Anzahl;

        public int kArtikel => _position.kArtikel;

        public int kAuftrag => _position.kAuftrag;

        /// <summary>The position's order came in with an import error.</summary>
        public bool AuftragIstFehlerhaft => _position.AuftragIstFehlerhaft;

        /// <summary>The position's place in its order, by which the list sorts.</summary>
        public int Sortierung => _position.Sortierung;

        public int NodeId => _position.kAuftragPosition;

        /// <summary>The head of the position's bill of materials; 0 (a root) without one, and never the position itself.</summary>
        public int ParentNodeId => _position.kAuftragStueckliste == _position.kAuftragPosition ? 0 : _position.kAuftragStueckliste;
    }
}
