/*
 * Combines a custom field browser, an editor and a product group view model into one settings view
 * model. The constructor builds the list of reference types offered by the browser: five built-in
 * entries followed by any types registered with the repository. It then creates the browser and a
 * fresh editor. Whenever the browser's selected field changes, a PropertyChanged subscription
 * hands the selection to the editor. Validate checks the names in the browser's field lists, and
 * Dispose releases the browser.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Einstellungen.Freifelder.Resources;
using melveFen.Models.MVCModels.Einstellungen.Freifelder;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Attribute;
using CYLATRO.Shared.Patterns.Observable;
using static prireTec.classes.solsaTec.cylatroAttributBase;

namespace melveFen.Forms.Einstellungen.Freifelder;

/// <summary>
/// View model for managing custom fields, combining the field browser, the field editor
/// and the product group selection.
/// </summary>
public sealed class FreifeldVerwaltungViewModel : ObservableObject, IDisposable, IFreifeldVerwaltungViewModel
{
    private FreifeldBrowserViewModel _freifeldBrowserViewModel;
    private IFreifeldEditorViewModel _freifeldEditorViewModel;

    /// <summary>
    /// Initializes a new instance of the FreifeldVerwaltungViewModel class.
    /// </summary>
    public FreifeldVerwaltungViewModel(WarengruppenViewModel warengruppenViewModel, Bezugstyp? defaultBezugstyp = null)
    {
        // Each entry pairs a resource text for display with its Bezugstyp, and the built-in
        // entries stay first and in this order.
        var bezugstypes = new List<KeyValuePair<string, Bezugstyp>>()
        {
            new (EigeneFelderResources.Bereich_ComboBox_Auswahl_Artikel, Bezugstyp.Artikel),
            new (EigeneFelderResources.Bereich_ComboBox_Auswahl_Kategorie, Bezugstyp.Kategorie),
            new (EigeneFelderResources.Bereich_ComboBox_Auswahl_Kunde, Bezugstyp.Kunde),
            new (EigeneFelderResources.Bereich_ComboBox_Auswahl_Auftrag, Bezugstyp.Auftrag),
            new (EigeneFelderResources.Bereich_ComboBox_Auswahl_Auftragsposition, Bezugstyp.Auftragsposition),
        };

        // Registered types are appended after the five built-ins, so they appear at the end of the
        // list passed to the browser.
        foreach (var type in FreifeldBezugsTypeRepository.Instance.GetRegisteredTypes())
        {
            bezugstypes.Add(type);
        }
        
        // Assigning through the property rather than the field is what subscribes to the browser's
        // PropertyChanged, so later selections reach the editor.
        FreifeldBrowserViewModel = new FreifeldBrowserViewModel(bezugstypes, defaultBezugstyp);
        FreifeldEditorViewModel = new FreifeldEditorViewModel();
        WarengruppenViewModel = warengruppenViewModel;
    }

    private void FreifeldBrowserViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
        // Only SelectedFreifeld changes are forwarded, and other browser properties are ignored.
        if (propertyChangedEventArgs.PropertyName == nameof(FreifeldBrowserViewModel.SelectedFreifeld) && FreifeldBrowserViewModel != null)
        {
            FreifeldEditorViewModel.CurrentSelectedFreifeld = FreifeldBrowserViewModel.SelectedFreifeld;
        }
    }

    /// <summary>
    /// Gets or sets the view model for managing warengruppen.
    /// </summary>
    public WarengruppenViewModel WarengruppenViewModel { get; set; }

    public FreifeldBrowserViewModel FreifeldBrowserViewModel
    {
        get => _freifeldBrowserViewModel;
        set
        {
            // Reassigning the same instance returns early, so there is no second subscription and
            // no notification.
            if (Equals(value, _freifeldBrowserViewModel)) return;
            _freifeldBrowserViewModel = value;
            if (FreifeldBrowserViewModel != null)
            {
                FreifeldBrowserViewModel.PropertyChanged += FreifeldBrowserViewModelOnPropertyChanged;
            }
            RaisePropertyChanged();
        }
    }
    
    /// <summary>
    /// Gets or sets the editor view model for the currently selected custom field.
    /// </summary>
    public IFreifeldEditorViewModel FreifeldEditorViewModel
    {
        get => _freifeldEditorViewModel;
        set
        {
            if (Equals(value, _freifeldEditorViewModel)) return;
            _freifeldEditorViewModel = value;
            RaisePropertyChanged();
        }
    }
    

    
    /// <summary>
    /// Returns the first error message found, or an empty string when every list passes. Each list
    /// is checked on its own, so the same name in two different lists is accepted, and a missing
    /// name is reported before a duplicate. For the names Farbe and Farbe in one list, the
    /// duplicate message is formatted with Farbe.
    /// </summary>
    public string Validate()
    {
        foreach (var weInfo in FreifeldBrowserViewModel.FreifeldLists)
        {
            var infoLists = weInfo.Value.ToList().Select(f => f.FreifeldName).ToList();
            // Grouping uses the default string comparison, which is case-sensitive, so Farbe and
            // farbe are not counted as duplicates.
            var duplicateNames = infoLists.GroupBy(name => name).Where(group => group.Count() > 1).Select(group => group.Key).ToList();

            if (infoLists.Any(string.IsNullOrWhiteSpace))
            {
                return EigeneFelderResources.Validierung_Fehlgeschlagen_FehlenderName;
            }

            if (duplicateNames.Any())
            {
                return string.Format(EigeneFelderResources.Validierung_Fehlgechlagen_DuplicateNames, duplicateNames.First());
            }
            
        }
        return string.Empty;
    }

    public void Dispose()
    {
        _freifeldBrowserViewModel?.Dispose();
    }


}
