/*
 * Presents one position of a cancellation document as a read-only row for a list and tree view.
 * Each column property reads through to the wrapped position on every access, and its attributes
 * supply the localized header, column order and width. NodeId and ParentNodeId nest a row under
 * its parent position, and BeforeRender changes nothing.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Models;

public class StornobelegPositionViewModel : ITreeViewNode, IListViewCustomRendering, IArtikel
{
    private readonly StornobelegpositionBase _position;

    public StornobelegPositionViewModel(StornobelegpositionBase position)
    {
        _position = position;
    }

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Artikelnummer))]
    [ListViewColumn("Artikelnummer", DisplayIndex = 1, Width = 150)]
    public string? Artikelnummer => _position.Artikelnummer;

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_ArtikelBeschreibung))]
    [ListViewColumn("Beschreibung", DisplayIndex = 2, Width = 150)]
    public string? Beschreibung => _position.Beschreibung;

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Anzahl))]
    [ListViewColumn("Anzahl", DisplayIndex = 3, Width = 75)]
    public decimal? Anzahl => _position.Anzahl;

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_NettoVK))]
    [ListViewColumn("VK netto", DisplayIndex = 4, Width = 75)]
    public decimal? VKNetto => _position.VKNetto;

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_MwSt))]
    [ListViewColumn("MwSt", DisplayIndex = 5, Width = 75)]
    public decimal? MwSt => _position.MwSt;

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_BruttoVK))]
    [ListViewColumn("VK brutto", DisplayIndex = 6, Width = 75)]
    public decimal? VKBrutto => _position.VKBrutto;

    /// <summary>
    /// This column is declared Hidden and, unlike the other columns, has no DisplayIndex.
    /// </summary>
    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_ExterneAuftragsnummer))]
    [ListViewColumn("Ext. Auftr. Nr.", Visibility = ListViewColumnVisibility.Hidden, Width = 98)]
    public string? ExterneAuftragsnummer => _position.ExterneAuftragsnummer;

    /// <summary>
    /// Exposes the article key of the position, which the IArtikel interface requires.
    /// </summary>
    public int kArtikel => _position.kArtikel;

    public void BeforeRender(ListViewRenderArgs args)
    {
    }

    /// <summary>
    /// The position's own key, which the ParentNodeId of child rows refers to.
    /// </summary>
    public int NodeId => _position.kStornobelegPos;
    public int ParentNodeId
    {
        get
        {
            // A parent key of 0 means no parent, and a parent equal to the row's own key is
            // ignored so that a node never hangs under itself. The bill-of-materials parent wins
            // over the configuration parent. For example, with kStornobelegPos 7,
            // kStücklistenVater 7 and kKonfigurationsVater 3, the result is 3. With
            // kStücklistenVater 5 the result is 5 whatever the configuration parent is, and with
            // both 0 the row is a root (0).
            var isStücklistenVater = _position.kStücklistenVater != 0;
            var selfRefStücklistenVater = isStücklistenVater && _position.kStücklistenVater == _position.kStornobelegPos;
            var isKonfigurationsVater = _position.kKonfigurationsVater != 0;
            var selfRefKonfigurationsVater = isKonfigurationsVater && _position.kKonfigurationsVater == _position.kStornobelegPos;

            if (isStücklistenVater && !selfRefStücklistenVater)
            {
                return _position.kStücklistenVater;
            }

            if (isKonfigurationsVater && !selfRefKonfigurationsVater)
            {
                return _position.kKonfigurationsVater;
            }

            return 0;
        }
    }
}
