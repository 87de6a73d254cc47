/*
 * Shows a list of cancellation documents (Stornobelege) with a tree of their positions below it
 * and a second tab that hosts a WPF customer-query view. The typed list wrappers expose the
 * current selections, which feed every ElementAction as its Element, and the actions are bound to
 * the menu items and buttons. Assigning the Stornobelege and Positionen properties replaces the
 * async data managers. A finished load updates the summed price label. Each change of document
 * selection rebuilds the output element, fires the selection action and refreshes or clears the
 * query grid with the selected document ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using CYLATRO;
using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.CustomerQueries.Contracts;
using CYLATRO.WPF.Extensions;
using talteNor.Actions;
using privaNix;
using melveFen.Classes.ListView;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Ausgabe.Controls;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Models;
using melveFen.WawiKern;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Forms;

[ToolboxItem(false)]
public partial class StornobeleglisteControl : cylatroUserControl, ILocalizable
{
    /// <summary>
    /// Typed views over the designer's tvPositionen and lvStornobelege; they are created in the
    /// constructor after InitializeComponent and give the actions their SelectedItems.
    /// </summary>
    private readonly TypedDataTreeView<StornobelegPositionViewModel>                             _dlvPositionen;
    private readonly TypedDataListView<StornobelegViewModel>                                     _dlvStornobelege;
    private          StornobeleglisteDataSource                                                  _dataSource;
    private          StornobelegPositionenlisteDataSource                                        _positionen;
    /// <summary>
    /// Both managers are replaced each time the matching data property is assigned; the previous
    /// instance is disposed first.
    /// </summary>
    private          TreeViewAsyncDataManager<StornobelegPositionViewModel>                      _positionenManager;
    private          ListViewAsyncDataManager<StornobelegViewModel>                              _stornobelegeManager;
    /// <summary>
    /// Resolved once in the constructor, set to the StornoBeleg query context and closed when the
    /// control's handle is destroyed.
    /// </summary>
    private readonly IQueryTabContainerController                                                _containerController;
    /// <summary>
    /// The condition requires every selected position to have kArtikel greater than zero, so a
    /// selection containing a position with kArtikel 0 fails it.
    /// </summary>
    private readonly ElementAction<IList<StornobelegPositionViewModel>>                          _actionPositionArtikelÖffnen   = ActionFactory.ForSingleArgument<StornobelegPositionViewModel>(item => item.All(artikel => artikel.kArtikel > 0));
    private readonly ElementAction<IList<StornobelegViewModel>>                                  _actionStornobelegKundeAlleNachrichten                = ActionFactory.ForSingleArgument<StornobelegViewModel>();
    private readonly ElementAction<IList<StornobelegViewModel>>                                  _actionStornobelegKundeLieferadresseKopieren          = ActionFactory.ForSingleArgument<StornobelegViewModel>();
    private readonly ElementAction<IList<StornobelegViewModel>>                                  _actionStornobelegKundeNachrichtSenden                = ActionFactory.ForAtLeastOneArgument<StornobelegViewModel>();
    private readonly ElementAction<IList<StornobelegViewModel>>                                  _actionStornobelegKundeRechnungsadresseKopieren       = ActionFactory.ForSingleArgument<StornobelegViewModel>();
    private readonly ElementAction<IList<StornobelegViewModel>>                                  _actionStornobelegKundeStatistik                      = ActionFactory.ForSingleArgument<StornobelegViewModel>();
    /// <summary>
    /// The first lambda maps the selection to a customer id: exactly one item yields its kKunde,
    /// any other count yields -1, and the second lambda needs an id above zero. Two selected
    /// documents give -1, and one document with kKunde 0 gives 0, so both fail.
    /// </summary>
    private readonly ElementAction<IList<StornobelegViewModel>, int>                             _actionStornobelegKundeÖffnen                         = ActionFactory.Create<IList<StornobelegViewModel>, int>(item => item is { Count: 1 } ? item.First().kKunde : -1, customerId => customerId > 0);
    private readonly ElementAction<IList<StornobelegViewModel>>                                  _actionStornobelegAnAmazonSenden                      = ActionFactory.ForAtLeastOneArgument<StornobelegViewModel>();
    /// <summary>
    /// Not bound to any control; it is fired by hand from LvStornobelegeOnSelectionChanged.
    /// </summary>
    private readonly ElementAction<IList<StornobelegViewModel>>                                  _actionStornobelegSelectionChanged                    = ActionFactory.ForAnyArguments<StornobelegViewModel>();
    private readonly ElementAction<IList<StornobelegViewModel>>                                  _actionStornobelegÖffnen                              = ActionFactory.ForAtLeastOneArgument<StornobelegViewModel>();
    /// <summary>
    /// Evaluated once per instance: the cEAMapping of the first currency flagged as standard, shown
    /// after the sum in lblSumme.
    /// </summary>
    private readonly string                                                                      standardwährung                                 = CYLATRO.Framework.Core.Tools.Linq.EnumerableExtensions.FirstOrEmpty(cylatroWaehrungList.FindByStandard(true)).cEAMapping;
    
    public StornobeleglisteControl()
    {
        // Must come first, because every later step reads the controls it creates.
        InitializeComponent();
        Localization();
        // Replaces the designer's fixed texts with resource strings.
        InitializeLocalizations();

        // The list views use these actions as their edit command.
        lvStornobelege.EditCommand  = _actionStornobelegÖffnen;
        tvPositionen.EditCommand    = _actionPositionArtikelÖffnen;

        // These wrappers must exist before the bindings below, which take their SelectedItems as
        // action input.
        _dlvStornobelege  = new TypedDataListView<StornobelegViewModel>(lvStornobelege);
        _dlvPositionen    = new TypedDataTreeView<StornobelegPositionViewModel>(tvPositionen);

        // Each action reads the current selection through its Element, and Bind attaches it to the
        // given menu items and buttons.
        _actionStornobelegSelectionChanged.Element                  = _dlvStornobelege.SelectedItems;
        _actionStornobelegKundeAlleNachrichten.Element              = _dlvStornobelege.SelectedItems;
        _actionStornobelegKundeAlleNachrichten.Bind(tsmiAlleNachrichten);
        _actionStornobelegKundeLieferadresseKopieren.Element        = _dlvStornobelege.SelectedItems;
        _actionStornobelegKundeLieferadresseKopieren.Bind(tsmiLieferadresseKopieren);
        _actionStornobelegKundeRechnungsadresseKopieren.Element     = _dlvStornobelege.SelectedItems;
        _actionStornobelegKundeRechnungsadresseKopieren.Bind(tsmiRechnungsadresseKopieren);
        _actionStornobelegKundeNachrichtSenden.Element              = _dlvStornobelege.SelectedItems;
        _actionStornobelegKundeNachrichtSenden.Bind(tsmiNachrichtSenden, btnNachrichtAnKundeSenden);
        _actionStornobelegKundeStatistik.Element                    = _dlvStornobelege.SelectedItems;
        _actionStornobelegKundeStatistik.Bind(tsmiKundenstatistik);
        _actionStornobelegKundeÖffnen.Element                       = _dlvStornobelege.SelectedItems;
        _actionStornobelegKundeÖffnen.Bind(tsmiKundeÖffnen, btnKunde);
        _actionStornobelegÖffnen.Element                            = _dlvStornobelege.SelectedItems;
        _actionStornobelegÖffnen.Bind(tsmiListViewStornobeleg, btnStornobelegÖffnen);
        _actionPositionArtikelÖffnen.Element                        = _dlvPositionen.SelectedItems;
        _actionPositionArtikelÖffnen.Bind(tsmiArtikelÖffnen);
        _actionStornobelegAnAmazonSenden.Element                    = _dlvStornobelege.SelectedItems;
        _actionStornobelegAnAmazonSenden.Bind(tsmiErneutAnAmazonSenden, btnAmazonSenden);

        lvStornobelege.SelectionChanged                     += LvStornobelegeOnSelectionChanged;

        // SetKontext and Initialize run before ContentViewModel is read further down.
        _containerController = new InstanceResolver().GetInstance<IQueryTabContainerController>();
        _containerController.SetKontext(CustomerQueryContext.StornoBeleg);
        _containerController.Initialize();

        // Closing here ties the controller's lifetime to the window handle, not to Dispose.
        HandleDestroyed += (sender, args) =>
        {
            _containerController.Close();
        };

        // The WPF content is wrapped in a themed ContentControl and placed in the ElementHost; the
        // designer's Dispose releases that host through DisposeElementHost.
        ContentControl container = ContentControlFactory.CreateContentControlWithDevExpressTheme();
        container.Content = _containerController.ContentViewModel;
        container.DataContext = _containerController.ContentViewModel;
        elementHostCustomerSql.Child = container;
    }

    private void Localization()
    {
        tabPagePositionen.Text = VerkaufsverwaltungResources.Verkaufsverwaltung_Uebersicht_Tab_Positionen;
        tabPageCustomerSql.Text = VerkaufsverwaltungResources.Verkaufsverwaltung_Uebersicht_Tab_CustomerSql;
    }

    /// <summary>
    /// Returns this so it can be chained after construction; it only changes how the list generates
    /// its columns.
    /// </summary>
    public StornobeleglisteControl EnableCustomListView()
    {
        lvStornobelege.ColumnGeneration = ListViewColumnGeneration.Custom;
        return this;
    }

    #region Actions

    public ElementAction<IList<StornobelegViewModel>> ActionStornobelegKundeAlleNachrichten => _actionStornobelegKundeAlleNachrichten;

    public ElementAction<IList<StornobelegViewModel>> ActionStornobelegKundeLieferadresseKopieren => _actionStornobelegKundeLieferadresseKopieren;

    public ElementAction<IList<StornobelegViewModel>> ActionStornobelegKundeNachrichtSenden => _actionStornobelegKundeNachrichtSenden;

    public ElementAction<IList<StornobelegViewModel>> ActionStornobelegKundeRechnungsadresseKopieren => _actionStornobelegKundeRechnungsadresseKopieren;

    public ElementAction<IList<StornobelegViewModel>> ActionStornobelegKundeStatistik => _actionStornobelegKundeStatistik;

    public ElementAction<IList<StornobelegViewModel>, int> ActionStornobelegKundeÖffnen => _actionStornobelegKundeÖffnen;

    public ElementAction<IList<StornobelegViewModel>> ActionStornobelegSelectionChanged => _actionStornobelegSelectionChanged;

    public ElementAction<IList<StornobelegViewModel>> ActionStornobelegÖffnen => _actionStornobelegÖffnen;

    public ElementAction<IList<StornobelegPositionViewModel>> ActionPositionArtikelÖffnen => _actionPositionArtikelÖffnen;

    public ElementAction<IList<StornobelegViewModel>> ActionStornobelegAnAmazonSenden => _actionStornobelegAnAmazonSenden;

    #endregion

    #region Properties Data

    /// <summary>
    /// Hidden from the designer, so the data source is never serialized into designer code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal StornobeleglisteDataSource Stornobelege
    {
        get => _dataSource;
        set
        {
            _dataSource = value;
            // The old manager is unsubscribed before it is disposed, so a load that was started
            // for the previous data source can no longer update the sum.
            if (_stornobelegeManager != null)
            {
                _stornobelegeManager.ActionDataCompleted.Run -= ActionDataCompletedOnRunAsync;
                _stornobelegeManager.Dispose();
            }

            // Cleared on every assignment so the output button and filter never keep state from
            // the previous source.
            btnAusgabe.DataSource    = null;
            FilterControl.DataSource = null;

            if (value != null)
            {
                FilterControl.DataSource = value.Filter;
                // The manager gets the list, the data source and lblStatus; with a non-null value
                // this branch returns before the list's DataSource is reset.
                _stornobelegeManager       = new ListViewAsyncDataManager<StornobelegViewModel>(lvStornobelege, value, lblStatus);
                _stornobelegeManager.ActionDataCompleted.Run += ActionDataCompletedOnRunAsync;
                return;
            }

            lvStornobelege.DataSource = null;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal StornobelegPositionenlisteDataSource Positionen
    {
        get => _positionen;
        set
        {
            _positionen = value;
            // The empty using block only disposes the previous manager; when the field is still
            // null no Dispose call is made.
            using (_positionenManager)
            {
            }

            if (value != null)
            {
                // Each new manager starts from a fresh empty BindingCollection.
                _positionenManager = new TreeViewAsyncDataManager<StornobelegPositionViewModel>(tvPositionen, new BindingCollection<StornobelegPositionViewModel>(), value);

                return;
            }

            tvPositionen.DataSource = null;
        }
    }

    /// <summary>
    /// Runs when the document manager's load completes. The assignment inside the if sets the sum
    /// label's visibility from the permission check and uses that same value as the condition, so
    /// users without the right neither see nor compute the sum.
    /// </summary>
    private async void ActionDataCompletedOnRunAsync(object sender, EventArgs eventArgs)
    {
        if (lblSumme.Visible = Rechte.Instance.CheckRecht(BenutzerRecht.Verkaufsverwaltung_7_22_4_EK_Preis_in_Uebersicht_anzeigen___009))
        {
            if (_dlvStornobelege.DataSource != null)
            {
                // The items are copied to a list on the UI thread, so the background task does not
                // enumerate the data source.
                var items   = _dlvStornobelege.DataSource.ToList();

                // Each gross price is divided by its currency factor before summing, e.g.
                // PreisBrutto 119 with Waehrungsfaktor 1.19 contributes 100.
                var summe = await Task.Run(() => items.Sum(item => item.PreisBrutto / item.Waehrungsfaktor));

                // The await carries no ConfigureAwait(false), so this line runs on the captured UI
                // context.
                lblSumme.Text = string.Format(VerkaufsverwaltungResources.StornobeleglisteControl_ActionDataCompletedOnRunAsync_Summe___0_F2___1_, summe, standardwährung);
            }
        }
    }
    #endregion


    #region Event-Subscriber

    /// <summary>
    /// Runs for every selection change, including a cleared selection.
    /// </summary>
    private void LvStornobelegeOnSelectionChanged(object sender, EventArgs eventArgs)
    {
        // A new output element is built from the ids of the whole current selection; an empty
        // selection gives an element with an empty id list.
        btnAusgabe.DataSource = new GutschriftAusgabeElement(_dlvStornobelege.SelectedItems.Select(item => item.Id).ToList());
        _actionStornobelegSelectionChanged.Fire();

        // With the null-conditional operator a missing wrapper makes the comparison false, which
        // leads to ClearGrid.
        if (_dlvStornobelege?.SelectedItems.Count > 0)
        {
            // Fire-and-forget: the task is discarded, so the handler returns before the grid has
            // refreshed, and its exceptions are not observed here.
            _ = _containerController.RefreshGridAsync(_dlvStornobelege.SelectedItems.Select(x => x.Id).ToReadOnly()).ConfigureAwait(false);
            
        }
        else
        {
            _containerController.ClearGrid();
        }
    }

    #endregion


    /// <summary>
    /// Public, so it can be called again to re-apply texts; it overwrites the designer's German
    /// defaults, including the three output split buttons.
    /// </summary>
    public void InitializeLocalizations()
    {
        lvStornobelege.EmptyListMessage = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Keine_Einträge_vorhanden_;
        tsmiListViewStornobeleg.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Stornobeleg_öffnen;
        tsmiListViewKunde.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Kunde;
        tsmiKundeÖffnen.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Öffnen;
        tsmiLieferadresseKopieren.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Lieferadresse_in_Zwischenablage_kopieren;
        tsmiRechnungsadresseKopieren.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Rechnungsadresse_in_Zwischenablage_kopieren;
        tsmiAlleNachrichten.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Alle_Nachrichten;
        tsmiKundenstatistik.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Kundenstatistik___;
        tsmiNachrichtSenden.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Nachricht_an_Kunden_senden;
        btnStornobelegÖffnen.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Stornobeleg_öffnen;
        btnKunde.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Kunde;
        btnNachrichtAnKundeSenden.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Nachricht_an_Kunde___;
        tvPositionen.EmptyListMessage = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Keine_Einträge_vorhanden_;
        tsmiArtikelÖffnen.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations_Artikel_öffnen;
        btnMain.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations__Ausgabe;
        splitButton1.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations__Ausgabe;
        splitButton2.Text = VerkaufsverwaltungResources.StornobeleglisteControl_InitializeLocalizations__Ausgabe;
    }
}
