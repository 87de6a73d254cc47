/*
 * Shows important-event notifications in a list, with a filter panel above it and action buttons
 * below. Four element actions all take the list's typed selection as their element, and each is
 * bound to one context-menu item and one button. Setting DataSource replaces the async data
 * manager that feeds the list and the summary label, and hands the data source's filter to the
 * filter control. Picking an unread row fires the mark-as-read action at once. The actions are
 * exposed as properties for code outside the control.
 */
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Models;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using talteNor;
using talteNor.Actions;
using privaNix;
using System.ComponentModel;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.WichtigeEreignisse.Forms;

/// <summary>
/// Das <see cref="SCXWichtigeEreignisseControl"/> bietet die Ansicht und Interaktionsmöglichkeiten für Benachrichtigungen an.
/// </summary>
[ToolboxItem(false)]
public partial class SCXWichtigeEreignisseControl : cylatroUserControl, ILocalizable
{
    #region Fields

    private ScxWichtigeEreignisseDataSource? _dataSource;
    private readonly TypedDataListView<ScxWichtigeEreignisseViewModel> _typedLvWichtigeEreignisse;
    private ListViewAsyncDataManager<ScxWichtigeEreignisseViewModel>? _listViewAsyncDataManager;

    /// <summary>
    /// The condition is true when any selected item has an EntityId above zero. For example, a
    /// selection holding one item with EntityId 0 yields false.
    /// </summary>
    private readonly ElementAction<IList<ScxWichtigeEreignisseViewModel>> _actionOeffnen
        = ActionFactory.ForSingleArgument<ScxWichtigeEreignisseViewModel>(item => item.Any(element => element.EntityId > 0));

    /// <summary>
    /// The condition is true when at least one selected item is not yet Gelesen. A selection of
    /// only read items yields false.
    /// </summary>
    private readonly ElementAction<IList<ScxWichtigeEreignisseViewModel>> _actionAlsGelesenMarkieren
        = ActionFactory.ForAtLeastOneArgument<ScxWichtigeEreignisseViewModel>(item => item.Any(element => !element.Gelesen));

    private readonly ElementAction<IList<ScxWichtigeEreignisseViewModel>> _actionLoeschen
        = ActionFactory.ForAtLeastOneArgument<ScxWichtigeEreignisseViewModel>(); // no validation required

    private readonly ElementAction<IList<ScxWichtigeEreignisseViewModel>> _actionDetailsOeffnen
        = ActionFactory.ForSingleArgument<ScxWichtigeEreignisseViewModel>(); // no validation required

    #endregion

    #region Constructor

    public SCXWichtigeEreignisseControl()
    {
        InitializeComponent();

        // This must follow InitializeComponent, because lvEreignisse is created there.
        // InitializeBindings then reads this wrapper's SelectedItems.
        this._typedLvWichtigeEreignisse = new TypedDataListView<ScxWichtigeEreignisseViewModel>(this.lvEreignisse);

        this.InitializeBindings();
        this.InitializeLocalizations();
    }

    #endregion

    #region Members

    public void InitializeLocalizations()
    {
        this.btnOpen.Text = MarktplatzScxResources.Button_Wichtige_Ereignisse_Referenz_Oeffnen;
        this.btnDelete.Text = MarktplatzScxResources.Button_Wichtige_Ereignisse_Löschen;
        this.btnMarkieren.Text = MarktplatzScxResources.Button_Wichtige_Ereignisse_Als_Erledigt_Kennzeichnen;
        this.btnDetailsOeffnen.Text = MarktplatzScxResources.Button_Wichtige_Ereignisse_Fehlermeldung_Oeffnen;

        this.tsmiReferenzOeffnen.Text = MarktplatzScxResources.ToolStripMenuItem_Wichtige_Ereignisse_Referenz_Oeffnen;
        this.tsmiMarkieren.Text = MarktplatzScxResources.ToolStripMenuItem_Wichtige_Ereignisse_Markieren;
        this.tsmiLoeschen.Text = MarktplatzScxResources.ToolStripMenuItem_Wichtige_Ereignisse_Loeschen;
        this.tsmiDetailsOeffnen.Text = MarktplatzScxResources.ToolStripMenuItem_Wichtige_Ereignisse_Fehlermeldung_Oeffnen;
    }

    private void InitializeBindings()
    {
        // The details action also serves as the list's edit command, so the list can trigger it
        // besides the button and the menu item.
        this.lvEreignisse.EditCommand = this._actionDetailsOeffnen;
        this.lvEreignisse.SelectionChanged += this.OnSelectionChanged;

        // All four actions share the same selection collection from the typed wrapper.
        this._actionOeffnen.Element = this._typedLvWichtigeEreignisse.SelectedItems;
        this._actionOeffnen.Bind(this.tsmiReferenzOeffnen, this.btnOpen);

        this._actionAlsGelesenMarkieren.Element = this._typedLvWichtigeEreignisse.SelectedItems;
        this._actionAlsGelesenMarkieren.Bind(this.tsmiMarkieren, this.btnMarkieren);

        this._actionLoeschen.Element = this._typedLvWichtigeEreignisse.SelectedItems;
        this._actionLoeschen.Bind(this.tsmiLoeschen, this.btnDelete);

        this._actionDetailsOeffnen.Element = this._typedLvWichtigeEreignisse.SelectedItems;
        this._actionDetailsOeffnen.Bind(this.tsmiDetailsOeffnen, this.btnDetailsOeffnen);
    }

    private void OnSelectionChanged(object? sender, EventArgs e)
    {
        // Returns early when no data source is set or when SelectedItem is not a view model, for
        // example when nothing is selected.
        if (this._dataSource is null || this.lvEreignisse.SelectedItem is not ScxWichtigeEreignisseViewModel selectedElement)
        {
            return;
        }

        if (!selectedElement.Gelesen)
        {
            // Enabled is set directly before Fire for this item, which is unread and so meets the
            // action's own condition.
            this._actionAlsGelesenMarkieren.Enabled = true;
            this._actionAlsGelesenMarkieren.Fire();
        }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Hidden from designer serialization, so the runtime data source is never written into
    /// generated designer code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ScxWichtigeEreignisseDataSource? DataSource
    {
        get => this._dataSource;
        set
        {
            // The new value is stored first. Any previous manager is then disposed on every
            // assignment, even when the same instance is set again.
            this._dataSource = value;

            // The null-conditional call covers the first assignment, when no manager exists yet.
            this._listViewAsyncDataManager?.Dispose();

            if (value != null)
            {
                // The manager is built from the list, the data source and the summary label; the
                // previous one was disposed just above.
                this._listViewAsyncDataManager = new ListViewAsyncDataManager<ScxWichtigeEreignisseViewModel>(this.lvEreignisse, value, this.lblSummary);

                this.scxWichtigeEreignisseFilterControl.DataSource = value.Filter;
            }
            else
            {
                // With no data source, the list and the filter control are both cleared.
                this.lvEreignisse.DataSource = null;

                this.scxWichtigeEreignisseFilterControl.DataSource = null;
            }
        } 
    }

    public IElementAction<IList<ScxWichtigeEreignisseViewModel>> ActionOeffnen
        => this._actionOeffnen;

    public IElementAction<IList<ScxWichtigeEreignisseViewModel>> ActionAlsGelesenMarkieren
        => this._actionAlsGelesenMarkieren;

    public IElementAction<IList<ScxWichtigeEreignisseViewModel>> ActionLoeschen
        => this._actionLoeschen;

    public IElementAction<IList<ScxWichtigeEreignisseViewModel>> ActionDetailsOeffnen
        => this._actionDetailsOeffnen;

    #endregion
}
