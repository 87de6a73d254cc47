/*
 * Shows a fixed warning in the status control and hands a template set's ZUGFeRD template list to
 * the embedded list control. The add, import, delete and export actions pass straight through from
 * that list control. The two edit actions are wrapped so their arguments also carry the ZUGFeRD
 * element type and a design-object selection mode. DataSource keeps the set in a private field
 * whenever the set's type does not allow ZUGFeRD templates.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Ausgabe.Vorlagenverwaltung.Properties;
using melveFen.Forms.Binder;

using talteNor;
using talteNor.Actions;

using privaNix;
using privaNix.Dialog;

using CYLATRO.Ausgabe.Vorlagensets;

using System.ComponentModel;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

[ToolboxItem(false)]
internal sealed partial class VorlagenverwaltungVorlagensetZugferdEinstellungenControl : cylatroUserControl, IUserControl<VorlagenverwaltungVorlagensetZugferdEinstellungenControl, IVorlagensettyp>, IVorlagenverwaltungVorlagensetEinstellungenControl
{
    #region Fields

    /// <summary>
    /// Non-null only while the assigned set's type lacks the ZUGFeRD flag. In that case the getter
    /// returns this set instead of asking GetDataSource.
    /// </summary>
    private VorlagenverwaltungVorlagenset? _datasource;

    /// <summary>
    /// Flag tested against the set type's ErlaubteVorlagentypen.
    /// </summary>
    private const Vorlagentypen Vorlagentyp = Vorlagentypen.ZUGFeRD;

    #endregion
    
    #region Constructor

    public VorlagenverwaltungVorlagensetZugferdEinstellungenControl()
    {
        // Must run first, because ctrlVorlagen is created here and the proxies below read its
        // actions.
        InitializeComponent();

        // Each edit argument from the list is rewrapped with the ZUGFeRD type and
        // DefaultDesignObject mode.
        ActionEdit = ActionFactory.Proxy(ctrlVorlagen.ActionEdit, a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.ZUGFeRD, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject));
        // Same wrapping as ActionEdit, but with BrowseDesignObject mode.
        ActionEditSelect = ActionFactory.Proxy(ctrlVorlagen.ActionEditSelect, a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.ZUGFeRD, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject));

        InitializeLocalizations();
        InitializeBindings();
    }

    #endregion

    #region Methods

    private void InitializeBindings()
    {
        // The message is fixed and does not depend on the assigned set.
        var viewModel = new VorlagenverwaltungVorlagensetStatusViewModel
        {
            Severity = privaNix.StatusSeverity.Warning,
            Message = VorlagenVerwaltungResources.VorlagenverwaltungVorlagensetZugferdEinstellungenControl_Warning_ZUGFeRDAusgabe2_0
        };

        vorlagenverwaltungVorlagensetStatusControl.DataSource = viewModel;
    }

    #endregion

    #region Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IVorlagensettyp? DataSource
    {
        // A set kept because it disallows ZUGFeRD takes precedence. Otherwise the value comes from
        // GetDataSource.
        get => _datasource ?? this.GetDataSource();
        set
        {
            // A value of another type, or null, clears _datasource and the list.
            if (value is VorlagenverwaltungVorlagenset viewModel)
            {
                // HasFlag is true only if every bit of ZUGFeRD is set in the allowed types.
                if (!viewModel.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentyp))
                {
                    _datasource = viewModel;
                    // The set is held locally, while null is passed on to SetDataSource.
                    value = null;
                }
                else
                {
                    _datasource = null;
                }

                // Runs in both branches, so the ZUGFeRD list is shown whether or not the type
                // allows it.
                ctrlVorlagen.DataSource = viewModel.VorlagenZugferd;
            }
            else
            {
                _datasource = null;
                ctrlVorlagen.DataSource = null;
            }

            // Receives the original set, null for a disallowed set, or the non-matching value
            // itself.
            this.SetDataSource(value);
        }
    }
    
    /// <summary>
    /// These forwarders read ctrlVorlagen on each access.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungActionAddElementArgs> ActionAdd => ctrlVorlagen.ActionAdd;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungActionImportElementArgs> ActionImport => ctrlVorlagen.ActionImport;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungActionArgs> ActionDelete => ctrlVorlagen.ActionDelete;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEdit { get; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEditSelect { get; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IElementAction<VorlagenverwaltungActionArgs> ActionExport => ctrlVorlagen.ActionExport;

    #endregion

    #region ILocalizable

    public void InitializeLocalizations()
    {
        // Only the template group box text is localized here.
        gbVorlagen.Text = VorlagenVerwaltungResources.VorlagenverwaltungVorlagensetZugferdEinstellungenControl_InitializeLocalizations_GroupBox_Vorlagen_Text;
    }

    #endregion
}
