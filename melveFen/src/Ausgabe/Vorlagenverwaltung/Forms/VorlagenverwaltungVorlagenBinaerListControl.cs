/*
 * A WinForms user control shows binary templates in a data list view and exposes add, edit and
 * delete as element actions for outer code to handle. A typed wrapper around the list view
 * supplies the current selection. The delete action turns that selection into arguments carrying
 * the data source and the selected items. The edit action uses only the first selected item.
 * Setting DataSource stores the value and passes it on to the list view. InitializeBinding
 * connects the selection to the actions and the actions to buttons and menu items, so it depends
 * on the constructor having created them.
 */
using talteNor.Actions;
using privaNix.Dialog;
using CYLATRO.Common.Forms.ListView;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Forms.Binder;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

/// <summary>
/// Liste der Vorlagen als Binärdateien
/// </summary>
[ToolboxItem(false)]
internal sealed partial class VorlagenverwaltungVorlagenBinaerListControl : privaNix.cylatroUserControl, IUserControl<VorlagenverwaltungVorlagenBinaerListControl, VorlagenverwaltungVorlagenBinaerList>
{
    /// <summary>
    /// Hinzufügen-Aktion
    /// </summary>
    private readonly ElementAction<VorlagenverwaltungBinaerActionAddElementArgs> _actionAdd = new();

    /// <summary>
    /// Löschen-Aktion
    /// </summary>
    private readonly ElementAction<IList<VorlagenverwaltungVorlageBinaer>, VorlagenverwaltungBinaerActionArgs> _actionDelete;

    /// <summary>
    /// Bearbeiten-Aktion
    /// </summary>
    private readonly ElementAction<IList<VorlagenverwaltungVorlageBinaer>, VorlagenverwaltungVorlageBinaer> _actionEdit;

    /// <summary>
    /// Datenliste der Vorlagen
    /// </summary>
    private readonly TypedDataListView<VorlagenverwaltungVorlageBinaer> _dlvVorlagen;

    /// <summary>
    /// Initialisiert eine neue Instanz der <seealso cref="VorlagenverwaltungVorlagenBinaerListControl"/>.
    /// </summary>
    public VorlagenverwaltungVorlagenBinaerListControl()
    {
        InitializeComponent();

        // The wrapper must be created after InitializeComponent, because lvVorlagen only exists
        // from that call on.
        _dlvVorlagen = new TypedDataListView<VorlagenverwaltungVorlageBinaer>(lvVorlagen);
        // The arguments read DataSource when they are built, not when the action is created. A
        // null list becomes an empty array. The action is available only with at least one
        // element: two selected rows give arguments with two elements, and no selection disables
        // it.
        _actionDelete = ActionFactory.Create<IList<VorlagenverwaltungVorlageBinaer>, VorlagenverwaltungBinaerActionArgs>(
            list =>
            {
                var dataSource = DataSource;
                var elements = list?.ToArray() ?? [];
                return new VorlagenverwaltungBinaerActionArgs(dataSource, elements);
            },
            args => args.Elemente.Any());
        // Only the first selected item is edited; with three rows selected, the first one is
        // passed and the action is enabled because it is not null.
        _actionEdit = ActionFactory.Create<IList<VorlagenverwaltungVorlageBinaer>, VorlagenverwaltungVorlageBinaer>(
            list => list?.FirstOrDefault(),
            (item => item != null));
        // The factory reads DataSource only when an element is requested, so it uses whichever
        // source is set at that moment.
        _actionAdd.ElementFactory = () => new VorlagenverwaltungBinaerActionAddElementArgs(DataSource);

        ActionFactory.Create<IList<VorlagenverwaltungVorlageBinaer>, VorlagenverwaltungBinaerActionArgs>(list =>
            {
                var dataSource = DataSource;
                var elements = list?.ToArray() ?? [];
                return new VorlagenverwaltungBinaerActionArgs(dataSource, elements);
            }).Element = _dlvVorlagen.SelectedItems;
    }

    /// <summary>
    /// DatenQuelle
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public VorlagenverwaltungVorlagenBinaerList DataSource
    {
        get => this.GetDataSource();
        set
        {
            // The value is stored through the control's own mechanism first, then handed to the
            // list view, which displays it.
            this.SetDataSource(value);
            _dlvVorlagen.DataSource = value;
        }
    }

    /// <summary>
    /// Hinzufügen-Aktion
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungBinaerActionAddElementArgs> ActionAdd => _actionAdd;

    /// <summary>
    /// Löschen-Aktion
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungBinaerActionArgs> ActionDelete => _actionDelete;

    /// <summary>
    /// Bearbeiten-Aktion
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungVorlageBinaer> ActionEdit => _actionEdit;

    /// <inheritdoc />
    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var binder = this.GetBinder();
        // Each action receives the list view's selection as its element and is then bound to a
        // button and a context menu item, so both controls trigger the same action.
        _actionDelete.Element = _dlvVorlagen.SelectedItems;
        binder.Bind(_actionDelete, btnDelete, tsmiDelete);
        _actionEdit.Element = _dlvVorlagen.SelectedItems;
        binder.Bind(_actionEdit, tsmiEdit, btnBearbeiten);
        binder.Bind(_actionAdd, btnAdd, tsmiAdd);
    }

    /// <summary>
    /// Wird aufgerufen wenn auf den Button zum hinzufügen einer weiteren Vorlage geklickt wurde
    /// </summary>
    /// <param name="sender">Objekt, welches den Event ausgelöst hat</param>
    /// <param name="e">EventArgs mit weiteren Informationen zum Event</param>
    private void btnAdd_Click(object sender, EventArgs e)
    {
        // If the menu has no items, nothing happens; otherwise the first item's click handling
        // runs.
        if (cmsFormulare != null && cmsFormulare.Items.Count > 0) cmsFormulare.Items[0].PerformClick();
    }
}
