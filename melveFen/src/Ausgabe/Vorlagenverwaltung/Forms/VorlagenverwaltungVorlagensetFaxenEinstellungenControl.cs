/*
 * Edits the fax settings of a template set: a combo box bound to the set's fax printer, with
 * choices from its available fax printers, and an embedded list control showing the set's fax
 * templates. The list's add, import, delete and export actions are passed through unchanged. Its
 * edit and edit-select actions are re-wrapped as fax edit arguments. The DataSource setter decides
 * whether the set reaches the binder or is only held aside, because its type forbids fax
 * templates.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Contracts;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Forms.Binder;
using CYLATRO.Ausgabe.Vorlagensets;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

[ToolboxItem(false)]
internal sealed partial class VorlagenverwaltungVorlagensetFaxenEinstellungenControl : cylatroUserControl, IUserControl<VorlagenverwaltungVorlagensetFaxenEinstellungenControl, IVorlagensettyp>, IVorlagenverwaltungVorlagensetEinstellungenControl
{
    #region [ Members ]

    /// <summary>
    /// Non-null only while the current set's type does not allow fax templates; the getter then
    /// returns it instead of the bound source.
    /// </summary>
    private VorlagenverwaltungVorlagenset _dummyDatasource = null!;

    private const Vorlagentypen Vorlagentyp = Vorlagentypen.Faxen;

    #endregion [ Members ]

    #region [ Construction, Initialisation, Disposal ]

    public VorlagenverwaltungVorlagensetFaxenEinstellungenControl()
        : base()
    {
        InitializeComponent();
        // Both proxies wrap the list's arguments as Faxen edit arguments; they differ only in
        // design object mode, default for editing and browse for edit-select.
        ActionEdit       = this.ctrlVorlagen.ActionEdit.Proxy(        a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Faxen, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject) );
        ActionEditSelect = this.ctrlVorlagen.ActionEditSelect.Proxy( a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Faxen, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject) );
    }

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        // Both lambdas cast the bound source to VorlagenverwaltungVorlagenset; the combo box lists
        // each Drucker by its Name.
        var binder = this.GetBinder();
        binder
            .Bind<Drucker>(
                           datasource => ((VorlagenverwaltungVorlagenset)datasource).Fax,
                           this.cmbDrucker1,
                           datasource => ((VorlagenverwaltungVorlagenset)datasource).VerfügbareFaxdrucker,
                           "Name"
                          )
            ;
    }

    #endregion [ Construction, Initialisation, Disposal ]

    #region [ API ]

    #region [ IVorlagenverwaltungVorlagensetEinstellungenControl ]

    [Browsable(false)]
    public IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEdit { get; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEditSelect { get; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public new IVorlagensettyp? DataSource
    {
        get => _dummyDatasource ?? this.GetDataSource();
        set
        {
            // Reset first, so a previously held forbidden set does not linger after assigning null
            // or an allowed set.
            _dummyDatasource = null!;
            if (value != null)
            {
                var data = value as VorlagenverwaltungVorlagenset;
                Debug.Assert(data != null, "Typ muss VorlagenverwaltungVorlagenset sein");

                if (data != null)
                {
                    // Example: if ErlaubteVorlagentypen lacks the Faxen flag, the set is kept here
                    // and value becomes null, so the binder gets nothing while the getter still
                    // returns the set.
                    _dummyDatasource = !data.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentyp) ? data : null!;
                    if (_dummyDatasource != null) value = null;

                    // The caption and the template list are filled even when fax templates are not
                    // allowed.
                    this.gbFaxEinstellungen.Text = $@"Faxgerät für Benutzer {data.Benutzername} auf Rechner {data.Rechnername}";

                    this.ctrlVorlagen.DataSource = data.VorlagenFaxen;
                }
            }

            // Receives null for null input and for sets whose type forbids fax templates.
            this.SetDataSource(value);
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public IElementAction<VorlagenverwaltungActionAddElementArgs> ActionAdd
    {
        // Delegates to the embedded list control, as do the three properties below.
        get => this.ctrlVorlagen.ActionAdd;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public IElementAction<VorlagenverwaltungActionImportElementArgs> ActionImport
    {
        get => this.ctrlVorlagen.ActionImport;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public IElementAction<VorlagenverwaltungActionArgs> ActionDelete
    {
        get => this.ctrlVorlagen.ActionDelete;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public IElementAction<VorlagenverwaltungActionArgs> ActionExport
    {
        get => this.ctrlVorlagen.ActionExport;
    }

    #endregion [ IVorlagenverwaltungVorlagensetEinstellungenControl ]

    #endregion [ API ]
}
