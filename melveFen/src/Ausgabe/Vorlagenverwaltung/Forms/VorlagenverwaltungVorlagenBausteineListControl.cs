/*
 * A list control that shows Vorlage Baustein items in a data list view and offers add, edit and
 * delete actions on buttons and context menu entries. Setting DataSource stores the value through
 * the binding helper and hands it to the typed list view wrapper. The constructor builds the
 * actions, and InitializeBinding later ties delete and edit to the current selection and binds all
 * three actions to their controls.
 */
using System.ComponentModel;
using CYLATRO.Common.Forms.ListView;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Forms.Binder;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

/// <inheritdoc cref="IUserControl{T}" />
[ToolboxItem(false)]
internal sealed partial class VorlagenverwaltungVorlagenBausteineListControl : cylatroUserControl, IUserControl<VorlagenverwaltungVorlagenBausteineListControl, VorlagenverwaltungVorlagenBausteineList>
{
    /// <summary>
    /// Typed wrapper around lvVorlagen. Its SelectedItems collection is the element source for both
    /// the delete and the edit action.
    /// </summary>
    private readonly TypedDataListView<VorlagenverwaltungVorlageBaustein> _dlvVorlagen;

    /// <summary>
    /// Delete wraps the whole selection, copied to an array, together with DataSource. A null
    /// selection becomes an empty array, and the second delegate then yields false.
    /// </summary>
    private readonly ElementAction<IList<VorlagenverwaltungVorlageBaustein>, VorlagenverwaltungBausteinActionArgs> _actionDelete;

    /// <summary>
    /// Edit takes only the first selected item. With three rows selected, only the first is passed.
    /// With nothing selected it gets null, and its check fails.
    /// </summary>
    private readonly ElementAction<IList<VorlagenverwaltungVorlageBaustein>, VorlagenverwaltungVorlageBaustein> _actionEdit;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public VorlagenverwaltungVorlagenBausteineList DataSource
    {
        get => this.GetDataSource();
        set
        {
            this.SetDataSource(value);

            _dlvVorlagen.DataSource = value;
        }
    }

    private readonly ElementAction<VorlagenverwaltungBausteinActionAddElementArgs> _actionAdd = new();

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungBausteinActionAddElementArgs> ActionAdd { get => _actionAdd; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungBausteinActionArgs> ActionDelete { get => _actionDelete; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungVorlageBaustein> ActionEdit { get => _actionEdit; }

    public VorlagenverwaltungVorlagenBausteineListControl()
    {
        InitializeComponent();

        _dlvVorlagen = new TypedDataListView<VorlagenverwaltungVorlageBaustein>(lvVorlagen);

        _actionDelete = ActionFactory.Create<IList<VorlagenverwaltungVorlageBaustein>, VorlagenverwaltungBausteinActionArgs>(list => new VorlagenverwaltungBausteinActionArgs(DataSource, list?.ToArray() ?? []), args => args.Elemente.Any());
        _actionEdit = ActionFactory.Create<IList<VorlagenverwaltungVorlageBaustein>, VorlagenverwaltungVorlageBaustein>(list => list?.FirstOrDefault(), item => item != null);
        // The lambda reads DataSource only when it is invoked, so the add arguments carry whatever
        // list is set at that time, not the null list present during construction.
        _actionAdd.ElementFactory = () => new VorlagenverwaltungBausteinActionAddElementArgs(DataSource);

        ActionFactory.Create<IList<VorlagenverwaltungVorlageBaustein>, VorlagenverwaltungBausteinActionArgs>(list => new VorlagenverwaltungBausteinActionArgs(DataSource, list?.ToArray() ?? [])).Element = _dlvVorlagen.SelectedItems!;
    }

    /// <inheritdoc />
    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var binder = this.GetBinder();

        _actionDelete.Element = _dlvVorlagen.SelectedItems;
        binder.Bind(_actionDelete, btnDelete, tsmiDelete);

        _actionEdit.Element = _dlvVorlagen.SelectedItems;
        binder.Bind(_actionEdit, tsmiEdit, btnBearbeiten);

        binder.Bind(_actionAdd, btnAdd, tsmiAdd);
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
        // The lifted comparison is false when cmsFormulare is null or empty, so the click then
        // does nothing beyond the bound add action.
        if (cmsFormulare?.Items.Count > 0)
        {
            // Trigger Click of first Item of cmsFormulare
            cmsFormulare.Items[0].PerformClick();
        }
    }
}
