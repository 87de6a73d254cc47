/*
 * Settings control for the mail part of a template set. It hosts one template list control and
 * passes the set's mail templates to it. Add, import, delete and export come straight from that
 * list. Edit and edit-select are proxies that turn the list's arguments into mail edit arguments.
 * When the set's type does not allow mail templates, the set is still shown, but the bound data
 * source is cleared.
 */
using System.ComponentModel;
using privaNix;
using melveFen.Forms.Binder;
using CYLATRO.Ausgabe.Vorlagensets;
using Actions = talteNor.Actions;
using Dialog = privaNix.Dialog;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

[ToolboxItem(false)]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Globalization", "WAA1000:WAWI API must be localized", Justification = "Designercode")]
internal sealed partial class VorlagenverwaltungVorlagensetMailenEinstellungenControl : cylatroUserControl, Dialog.IUserControl<VorlagenverwaltungVorlagensetMailenEinstellungenControl, IVorlagensettyp>, IVorlagenverwaltungVorlagensetEinstellungenControl
{
    private const Vorlagentypen Vorlagentyp = Vorlagentypen.Mailen;
    /// <summary>
    /// Holds a set whose type does not allow mail templates. While it is non-null, the DataSource
    /// getter returns it instead of the bound value.
    /// </summary>
    private Data.VorlagenverwaltungVorlagenset? _dummyDatasource;

    public VorlagenverwaltungVorlagensetMailenEinstellungenControl()
    {
        InitializeComponent();

        // The proxies are created after InitializeComponent because ctrlVorlagen exists only from
        // then on. Edit uses the default design object, edit-select lets the user browse for one.
        ActionEdit = Actions.ActionFactory.Proxy(ctrlVorlagen.ActionEdit, a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Mailen, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject));
        ActionEditSelect = Actions.ActionFactory.Proxy(ctrlVorlagen.ActionEditSelect, a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Mailen, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject));
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IVorlagensettyp? DataSource
    {
        get => _dummyDatasource ?? this.GetDataSource();
        set
        {
            _dummyDatasource = null;
            // Null and other IVorlagensettyp types skip this block, so the list keeps its previous
            // data source.
            if (value is Data.VorlagenverwaltungVorlagenset vorlagensettyp)
            {
                // If the allowed types lack the Mailen flag, the set is kept and value becomes
                // null. SetDataSource then unbinds, while the getter still returns the set.
                if (!vorlagensettyp.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentypen.Mailen))
                {
                    _dummyDatasource = vorlagensettyp;
                    value = null;
                }
                else
                {
                    _dummyDatasource = null;
                }

                // The list gets the mail templates in both branches.
                ctrlVorlagen.DataSource = vorlagensettyp.VorlagenMailen;
            }

            this.SetDataSource(value);
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Actions.IElementAction<VorlagenverwaltungActionAddElementArgs> ActionAdd
    {
        get => ctrlVorlagen.ActionAdd;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Actions.IElementAction<VorlagenverwaltungActionImportElementArgs> ActionImport
    {
        get => ctrlVorlagen.ActionImport;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Actions.IElementAction<VorlagenverwaltungActionArgs> ActionDelete
    {
        get => ctrlVorlagen.ActionDelete;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Actions.IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEdit { get; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Actions.IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEditSelect { get; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public Actions.IElementAction<VorlagenverwaltungActionArgs> ActionExport
    {
        get => ctrlVorlagen.ActionExport;
    }
}
