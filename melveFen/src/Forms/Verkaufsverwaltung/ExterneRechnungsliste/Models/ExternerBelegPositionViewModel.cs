/*
 * Wraps one external document position for display in a list view, passing each column value
 * straight through from the wrapped business object. NodeId and ParentNodeId give the
 * ITreeViewNode pair that places a position under its parent position, and the attributed
 * properties define the visible columns in DisplayIndex order.
 */
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using System.Diagnostics.CodeAnalysis;
using melveFen.Forms.Verkaufsverwaltung.Resources;

using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste;

namespace melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Models;

/// <summary>
/// Every property reads the wrapped object on each access, so nothing is cached here and a changed
/// business object shows its new values at the next read.
/// </summary>
[SuppressMessage("ReSharper", "PropertyCanBeMadeInitOnly.Global")]
[SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
public class ExternerBelegPositionViewModel : ViewModelBase<ExternerBelegPositionBase>, ITreeViewNode
{
    public ExternerBelegPositionViewModel(ExternerBelegPositionBase business) : base(business) { }

    /// <summary>
    /// Both tree ids come from the business object, so a position whose
    /// ExternerBelegPositionPositionVaterId equals another row's Id appears beneath that row.
    /// </summary>
    public int NodeId => Business.Id;

    public int ParentNodeId => Business.ExternerBelegPositionPositionVaterId;

    /// <summary>
    /// The Id column keeps display index 0 but is hidden, so the visible columns start with
    /// Artikelnummer.
    /// </summary>
    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_ListViewSpalte_InterneID))]
    [ListViewColumn("Interne Nummer", DisplayIndex = 0, Width = -1, Visibility = ListViewColumnVisibility.Hide)]
    public int Id => Business.Id;

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Artikelnummer))]
    [ListViewColumn("Artikelnummer", DisplayIndex = 1, Width = -1)]
    public string Artikelnummer => Business.Artikelnummer;

    /// <summary>
    /// The column is labelled Menge but shows the business object's Anzahl value.
    /// </summary>
    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_Anzahl))]
    [ListViewColumn("Menge", DisplayIndex = 2, Width = -1)]
    public decimal Menge => Business.Anzahl;

    [Display(ResourceType = typeof(VerkaufsverwaltungResources), Name = nameof(VerkaufsverwaltungResources.Verkauf_Position_ListViewSpalte_WertBrutto))]
    [ListViewColumn("Wert brutto", DisplayIndex = 3, Width = -1)]
    public decimal WertBrutto => Business.SummeBrutto;
}
