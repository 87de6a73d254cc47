/*
 * Defines the view for editing article variations and their values. It exposes the variation tree,
 * label tables for variation and value names, the current variation and value selection,
 * visibility and display-type data, and the ArtikelVariationenHauptViewModel data source. User
 * actions arrive as cylatroAction callbacks: adding a variation or value, selecting a tree item,
 * renaming and deleting. EnableDisableVariationenControls sets which controls are usable. The view
 * is disposable.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using talteNor.Actions;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelDetails.Variationen.New;
using CYLATRO.Wawi.ArtikelVerwaltung.Types.Varianten;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Variationen;

namespace melveFen.ControllerClasses.ArtikelDetails.Variationen;

public interface IArtikelVariationenView : System.IDisposable
{
    /// <summary>
    /// Each action carries the ArtikelVariationenTreeViewModel node it concerns.
    /// </summary>
    cylatroAction<ArtikelVariationenTreeViewModel> oActionVariationHinzufügen { get; }

    cylatroAction<ArtikelVariationenTreeViewModel> oActionWertHinzufuegen { get; }

    cylatroAction<ArtikelVariationenTreeViewModel> oTreeviewItemSelected { get; }

    cylatroAction<ArtikelVariationenTreeViewModel> oActionBezeichnungChanged { get; }

    cylatroAction<ArtikelVariationenTreeViewModel> oActionDelete { get; }

    ObservableCollection<ArtikelVariationenTreeViewModel> ArtikelVariationen { get; set; }

    BindingList<ArtikelVariationBezeichnungColumnDefinition> VariationBezeichnungen { get;  set; }

    BindingList<ArtikelVariationWertBezeichnungColumnDefinition> WertBezeichnungen { get; set; }

    IArtikelVariation SelectedVariation { get; set; }
    IArtikelVariationWert SelectedVariationWert { get; set; }

    ArtikelVariatonWertSichtbarkeitHauptViewModel SichtbarkeitHauptViewModel { get; set; }
    IEnumerable<DarstellungstypModel> Darstellungstypen { get; set; }

    ArtikelVariationenHauptViewModel DataSource { get; set; }
    void EnableDisableVariationenControls();
}
