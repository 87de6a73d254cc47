using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Binder;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

[ToolboxItem(false)]
internal sealed class VorlagenverwaltungVorlagensetSpeichernEinstellungenControl : cylatroUserControl, privaNix.Dialog.IUserControl<VorlagenverwaltungVorlagensetSpeichernEinstellungenControl, CYLATRO.Ausgabe.Vorlagensets.IVorlagensettyp>, IVorlagenverwaltungVorlagensetEinstellungenControl
{
    #region Private Fields

    private Data.VorlagenverwaltungVorlagenset                          _dummyDatasource;
    private const  CYLATRO.Ausgabe.Vorlagensets.Vorlagentypen               Vorlagentyp = CYLATRO.Ausgabe.Vorlagensets.Vorlagentypen.Speichern;

    private IContainer                          components;
    private TableLayoutPanel                    tlpMain;
    private GroupBox                            gbVorlagen;
    private VorlagenverwaltungVorlagenListControl ctrlVorlagen;

    #endregion

    #region Ctor

    public VorlagenverwaltungVorlagensetSpeichernEinstellungenControl()
    {
        InitializeComponent();
        ActionEdit       = talteNor.Actions.ActionFactory.Proxy(ctrlVorlagen.ActionEdit, a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Speichern, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject));
        ActionEditSelect = talteNor.Actions.ActionFactory.Proxy(ctrlVorlagen.ActionEditSelect, a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Speichern, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject));
    }

    #endregion

    #region Public Properties

    /// <inheritdoc />
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new CYLATRO.Ausgabe.Vorlagensets.IVorlagensettyp DataSource
    {
        get => _dummyDatasource ?? this.GetDataSource();
        set
        {
            if (value != null && value is Data.VorlagenverwaltungVorlagenset vorlagenverwaltungVorlagenset)
            {
                if (!vorlagenverwaltungVorlagenset.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentyp))
                {
                    _dummyDatasource = vorlagenverwaltungVorlagenset;
                    value            = null;
                }
                else
                {
                    _dummyDatasource = null;
                }

                ctrlVorlagen.DataSource = vorlagenverwaltungVorlagenset.VorlagenSpeichern;
            }
            else
            {
                _dummyDatasource        = null;
                ctrlVorlagen.DataSource = null;
            }

            this.SetDataSource(value);
        }
    }

    /// <inheritdoc />
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new talteNor.Actions.IElementAction<VorlagenverwaltungActionAddElementArgs> ActionAdd => ctrlVorlagen.ActionAdd;

    /// <inheritdoc />
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new talteNor.Actions.IElementAction<VorlagenverwaltungActionImportElementArgs> ActionImport => ctrlVorlagen.ActionImport;

    /// <inheritdoc />
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new talteNor.Actions.IElementAction<VorlagenverwaltungActionArgs> ActionDelete => ctrlVorlagen.ActionDelete;

    /// <inheritdoc />
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new talteNor.Actions.IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEdit { get; }

    /// <inheritdoc />
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new talteNor.Actions.IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEditSelect { get; }

    /// <inheritdoc />
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new talteNor.Actions.IElementAction<VorlagenverwaltungActionArgs> ActionExport => ctrlVorlagen.ActionExport;

    #endregion

    #region Protected Methods

    /// <inheritdoc />
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #region Private Methods

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(VorlagenverwaltungVorlagensetSpeichernEinstellungenControl));
        tlpMain      = new TableLayoutPanel();
        gbVorlagen   = new GroupBox();
        ctrlVorlagen = new VorlagenverwaltungVorlagenListControl();
        tlpMain.SuspendLayout();
        gbVorlagen.SuspendLayout();
        SuspendLayout();
        // 
        // tlpMain
        // 
        resources.ApplyResources(tlpMain, "tlpMain");
        tlpMain.Controls.Add(gbVorlagen, 0, 1);
        tlpMain.Name = "tlpMain";
        // 
        // gbVorlagen
        // 
        gbVorlagen.Controls.Add(ctrlVorlagen);
        resources.ApplyResources(gbVorlagen, "gbVorlagen");
        gbVorlagen.Name    = "gbVorlagen";
        gbVorlagen.TabStop = false;
        // 
        // ctrlVorlagen
        // 
        resources.ApplyResources(ctrlVorlagen, "ctrlVorlagen");
        ctrlVorlagen.Name = "ctrlVorlagen";
        // 
        // VorlagenverwaltungVorlagensetSpeichernEinstellungenControl
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(tlpMain);
        Name = "VorlagenverwaltungVorlagensetSpeichernEinstellungenControl";
        tlpMain.ResumeLayout(false);
        gbVorlagen.ResumeLayout(false);
        gbVorlagen.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
