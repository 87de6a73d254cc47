/*
 * Shows the export templates of one template set in a nested template list; unlike the label
 * panel, it has no printer controls and adds no bindings of its own. Assigning DataSource fills
 * the list with the set's export templates and then passes the set to the binder. When the set's
 * type does not allow export templates, it passes null instead and keeps the set in a private
 * field, so the getter still returns it. The add, import, delete and export actions are the list's
 * own, while the two edit actions wrap the list's actions and mark their arguments as export
 * elements.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Vorlagensets;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Forms.Binder;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

/// <summary>
/// Settings panel for the export templates of one template set; only the template list is shown.
/// </summary>
[ToolboxItem(false)]
internal sealed class VorlagenverwaltungVorlagensetExportierenEinstellungenControl : cylatroUserControl,
  IUserControl<VorlagenverwaltungVorlagensetExportierenEinstellungenControl, IVorlagensettyp>,
  IVorlagenverwaltungVorlagensetEinstellungenControl
{
  #region Fields

  /// <summary>
  /// Set kept out of binding because its type lacks the Exportieren flag; the getter returns it
  /// ahead of the binder's source.
  /// </summary>
  private VorlagenverwaltungVorlagenset _dummyDatasource;

  private IContainer components;
  private TableLayoutPanel tlpMain;
  private GroupBox gbVorlagen;
  private VorlagenverwaltungVorlagenListControl ctrlVorlagen;

  #endregion Fields

  #region Variables

  private const Vorlagentypen Vorlagentyp = Vorlagentypen.Exportieren;

  #endregion Variables

  #region Constructors

  public VorlagenverwaltungVorlagensetExportierenEinstellungenControl()
  {
    InitializeComponent();

    // Both edit actions forward the list's action and tag its argument as an export element; edit
    // opens the default design object, edit-select lets the user browse for one.
    ActionEdit = ActionFactory.Proxy(ctrlVorlagen.ActionEdit
      , a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Exportieren, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject));
    ActionEditSelect = ActionFactory.Proxy(ctrlVorlagen.ActionEditSelect
      , a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Exportieren, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject));
  }

  #endregion Constructors

  #region Properties

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public IVorlagensettyp DataSource
  {
    // A set held back from binding is returned first, so callers still read back the set they
    // assigned.
    get
    {
      IVorlagensettyp result = _dummyDatasource;
      return result ?? this.GetDataSource<VorlagenverwaltungVorlagensetExportierenEinstellungenControl, IVorlagensettyp>();
    }
    set
    {
      // Reset first, so assigning null or a value that is not a VorlagenverwaltungVorlagenset
      // drops any set held back by an earlier assignment.
      _dummyDatasource = null;
      if (value != null)
      {
        // Other IVorlagensettyp implementations skip the flag check and the list, and go to the
        // binder as they are.
        if (value is VorlagenverwaltungVorlagenset dataSource)
        {
          // If the set type does not allow export templates, the set is kept aside and null goes
          // to the binder; the template list is still filled below, so the set is shown but not
          // bound.
          if (!dataSource.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentypen.Exportieren))
          {
            _dummyDatasource = dataSource;
            value = null;
          }
          else
          {
            _dummyDatasource = null;
          }

          ctrlVorlagen.DataSource = dataSource.VorlagenExportieren;
        }
      }

      // Example: for a set whose allowed types include Exportieren, value is still the set and
      // _dummyDatasource stays null, so the getter falls through to the binder's source.
      this.SetDataSource<VorlagenverwaltungVorlagensetExportierenEinstellungenControl, IVorlagensettyp>(value);
    }
  }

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

  #endregion Properties

  #region Methods

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds tlpMain with the template group added at row 1 and nothing placed in row 0; size, text
  /// and placement come from the resource file.
  /// </summary>
  private void InitializeComponent()
  {
    var resources = new ComponentResourceManager(typeof(VorlagenverwaltungVorlagensetExportierenEinstellungenControl));
    tlpMain = new TableLayoutPanel();
    gbVorlagen = new GroupBox();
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
    gbVorlagen.Name = "gbVorlagen";
    gbVorlagen.TabStop = false;
    // 
    // ctrlVorlagen
    // 
    resources.ApplyResources(ctrlVorlagen, "ctrlVorlagen");
    ctrlVorlagen.Name = "ctrlVorlagen";
    // 
    // VorlagenverwaltungVorlagensetExportierenEinstellungenControl
    // 
    resources.ApplyResources(this, "$this");
    AutoScaleMode = AutoScaleMode.Font;
    Controls.Add(tlpMain);
    Name = "VorlagenverwaltungVorlagensetExportierenEinstellungenControl";
    tlpMain.ResumeLayout(false);
    gbVorlagen.ResumeLayout(false);
    gbVorlagen.PerformLayout();
    ResumeLayout(false);
    PerformLayout();
  }

  #endregion Methods
}
