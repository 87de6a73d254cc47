/*
 * Wraps one subscription position for display as a node in a tree-shaped list view. Each property
 * reads straight from the wrapped AbonnementpositionBase, and its attributes set the column
 * caption, resource-based display name, order, width and visibility. Intervall and
 * NaechsteFaelligkeit turn nullable raw values into text and fall back to an empty string. NodeId
 * and ParentNodeId nest positions under a parts-list parent or a configuration parent, with the
 * parts-list parent taking precedence.
 */
using melveFen.Classes;
using prireTec.BusinessLayer.Verkaufsverwaltung.Abonnementliste;
using lanvaFen;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Auftrag;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Models;

public class AbonnementpositionViewModel: ITreeViewNode, IPositionenViewModel, IArtikel
{
    private readonly AbonnementpositionBase _position;

    /// <summary>
    /// Nothing is cached, so every property reflects the position's values at the moment it is
    /// read.
    /// </summary>
    public AbonnementpositionViewModel(AbonnementpositionBase position) => _position = position;

    public int kArtikel => _position.ArtikelKey;

    public int kAuftrag => _position.AbonnementKey;

    [ListViewColumn("Artikelnummer", DisplayIndex = 1, Width = 150)]
    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Artikelnummer))]
    public string Artikelnummer => _position.Artikelnummer;

    [ListViewColumn("Beschreibung", DisplayIndex = 2, Width = 240)]
    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_ArtikelBeschreibung))]
    public string Beschreibung => _position.Beschreibung;

    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Anzahl))]
    [ListViewColumn("Anzahl", DisplayIndex = 3, Width = 63)]
    public decimal? Anzahl => _position.Anzahl;

    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_NettoVK))]
    [ListViewColumn("VK netto", Width = 65, DisplayIndex = 4)]
    public decimal? VKNetto => _position.VKNetto;

    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_MwSt))]
    [ListViewColumn("MwSt", DisplayIndex = 5, Width = 39)]
    public decimal? MwSt => _position.MwSt;

    [ListViewColumn("VK brutto", DisplayIndex = 6, Width = 58)]
    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_BruttoVK))]
    public decimal? VKBrutto => _position.VKBrutto;

    [ListViewColumn("Verfügbar", DisplayIndex = 8, Width = 62)]
    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Verfuegbar))]
    public decimal? Verfügbar => _position.Verfügbar;

    /// <summary>
    /// DisplayIndex, not declaration order, decides placement: Bestand has index 7, so it shows
    /// before Verfügbar (8) although it is declared after it.
    /// </summary>
    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Lagerbestand))]
    [ListViewColumn("Bestand", DisplayIndex = 7, Width = 80)]
    public decimal? Lagerbestand => _position.Lagerbestand;

    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Zulauf))]
    [ListViewColumn("Zulauf", DisplayIndex = 9, Width = 62)]
    public decimal? Zulauf => _position.Zulauf;

    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Einkaufsliste))]
    [ListViewColumn("Einkaufsliste", DisplayIndex = 10, Width = 71)]
    public decimal? AufEinkaufsliste => _position.AufEinkaufsliste;

    /// <summary>
    /// Detail-only columns such as this one give no DisplayIndex or Width.
    /// </summary>
    [ListViewColumn("Bestandsführung aktiv", Visibility = ListViewColumnVisibility.Detail)]
    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_BestandsfuehrungAktiv))]
    public bool IstLagerAktiv => _position.IstLagerAktiv;

    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Hinweis))]
    [ListViewColumn("Hinweis", DisplayIndex = 11, Width = 300)]
    public string Hinweis => _position.Hinweis;

    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_NettoVkGesamt))]
    [ListViewColumn("VK netto gesamt", Visibility = ListViewColumnVisibility.Detail)]
    public decimal? VKNettoGesamt => _position.VKNettoGesamt;

    /// <summary>
    /// This property has no column attribute; the positions data source uses it only to order rows.
    /// </summary>
    public int Sortierung => _position.Sortierung;

    [ListViewColumn("Erlöskonto", Visibility = ListViewColumnVisibility.Detail)]
    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_ListViewSpalte_Erloeskonto))]
    public string Erloeskonto => _position.Erloeskonto;


    [ListViewColumn("Fällig", Width = 60, DisplayIndex = 12)]
    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Faellig))]
    public bool IstFaellig => _position.IstFaellig;

    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Intervall))]
    [ListViewColumn("Intervall", DisplayIndex = 13, Width = 100)]
    public string Intervall
    {
        get
        {
			// The pattern catches both a missing interval type and KeinIntervall, so either case
			// shows an empty cell.
			if (_position.IntervallTyp is null or (int)IntervallTyp.KeinIntervall)
			{
				return string.Empty;
			}

            var intervallTyp = (IntervallTyp)_position.IntervallTyp;
			// A free interval is shown only when it has a unit. The count (_position.Intervall) is
			// passed as format argument 0 and the unit's display name as argument 1 to the
			// resource pattern.
			if (intervallTyp == IntervallTyp.FreierIntervall)
			{
				if (_position.FreierIntervallTyp is null or (int)FreierIntervallTyp.KeineEinheit)
				{
					return string.Empty;
				}

				return string.Format(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Intervall_Wert,
									 _position.Intervall,
									 ((FreierIntervallTyp)_position.FreierIntervallTyp).GetEnumDisplayAttributeName());
			}

            // Every other interval type is shown by its enum display name alone, with no count.
            return intervallTyp.GetEnumDisplayAttributeName();
		}
    }


    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_NaechsteFaelligkeit))]
    [ListViewColumn("Nächste Fälligkeit", DisplayIndex = 14, Width = 120)]
    public string NaechsteFaelligkeit
    {
        get
        {
            // A missing date gives an empty cell. Otherwise ToShortDateString formats the date
            // using the current culture.
            if (_position.NaechsteFaelligkeit == null)
            {
                return string.Empty;
            }

			var faelligkeitAns = _position.NaechsteFaelligkeit.Value;

            return faelligkeitAns.ToShortDateString();
        }
    }



    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_VerfuegbarGesperrt))]
    [ListViewColumn("VerfuegbarGesperrt", Visibility = ListViewColumnVisibility.Detail)]
    public decimal VerfuegbarGesperrt => _position.VerfuegbarGesperrt.GetValueOrDefault();

    [ListViewColumn("AuslieferungGesperrt", Visibility = ListViewColumnVisibility.Detail)]
    [Display(ResourceType = typeof(Resources.VerkaufsverwaltungResources),
             Name = nameof(Resources.VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_AuslieferungGesperrt))]
    public decimal AuslieferungGesperrt => _position.AuslieferungGesperrt.GetValueOrDefault();


    /// <summary>
    /// The position key serves as the node id, and ParentNodeId returns parent keys from the same
    /// key space.
    /// </summary>
    public int NodeId => _position.AbonnementPositionKey;

    public int ParentNodeId
    {
        get
        {
			// A parent key equal to the position's own key is treated as 0 (no parent), so a row
			// never becomes its own child. A non-zero parts-list parent wins over the
			// configuration parent. Example: for position 12, StuecklistenVaterKey 12 and
			// KonfigurationsVaterKey 5 give 0 and 5, so the parent is 5. With StuecklistenVaterKey
			// 7 instead, the parent is 7. If both resolve to 0, the result is 0.
			var stuecklistenVaterId = _position.StuecklistenVaterKey == _position.AbonnementPositionKey
										  ? 0
										  : _position.StuecklistenVaterKey;
			var konfigurationsVaterId = _position.KonfigurationsVaterKey == _position.AbonnementPositionKey
											? 0
											: _position.KonfigurationsVaterKey;

			return stuecklistenVaterId == 0 ? konfigurationsVaterId : stuecklistenVaterId;
        }
    }
}
