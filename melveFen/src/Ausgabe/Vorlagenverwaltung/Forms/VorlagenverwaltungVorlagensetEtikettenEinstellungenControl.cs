/*
 * Shows and edits the label settings of one template set: a printer combo and a copies counter
 * tied to the set through the binder, plus a nested template list that receives the set's label
 * templates. Assigning DataSource fills the group caption and the list first. It then hands the
 * set to the binder, or hands over null when the set's type does not allow labels; in that case
 * the set is kept in a private field so the getter still returns it. Add, import, delete and
 * export are the nested list's own actions, while the two edit actions wrap the list's actions and
 * tag their arguments as label elements.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Vorlagensets;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Forms.Binder;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

/// <summary>
/// Settings panel for one template set: label printer, number of copies and the label template
/// list.
/// </summary>
[ToolboxItem(false)]
internal sealed class VorlagenverwaltungVorlagensetEtikettenEinstellungenControl : cylatroUserControl, IUserControl<VorlagenverwaltungVorlagensetEtikettenEinstellungenControl, IVorlagensettyp>,
  IVorlagenverwaltungVorlagensetEinstellungenControl
{
  #region Fields

  /// <summary>
  /// Holds a set assigned to DataSource whose type lacks the Etiketten flag; it stays null whenever
  /// the binder holds the set or no such set was assigned.
  /// </summary>
  private VorlagenverwaltungVorlagenset _dummyDatasource;

  private IContainer components;
  private TableLayoutPanel tlpMain;
  private GroupBox gbDruckerEinstellungen;
  private TableLayoutPanel tlpDruckerEinstellungen;
  private Label lblDrucker1;
  private Label lblDrucker1AnzahlExemplare;
  private ComboBox cmbDrucker1;
  private NumericUpDown nudDrucker1AnzahlExemplare;
  private GroupBox gbVorlagen;
  private VorlagenverwaltungVorlagenListControl ctrlVorlagen;

  #endregion Fields

  #region Variables

  private const Vorlagentypen Vorlagentyp = Vorlagentypen.Etiketten;

  #endregion Variables

  #region Constructors

  public VorlagenverwaltungVorlagensetEtikettenEinstellungenControl()
  {
    InitializeComponent();

    // Both edit actions forward the list's action and tag its argument as a label element; edit
    // opens the default design object, edit-select lets the user browse for one.
    ActionEdit = ActionFactory.Proxy(ctrlVorlagen.ActionEdit, a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Etikett, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject));
    ActionEditSelect = ActionFactory.Proxy(ctrlVorlagen.ActionEditSelect, a => new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Etikett, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject));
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
      return result ?? this.GetDataSource<VorlagenverwaltungVorlagensetEtikettenEinstellungenControl, IVorlagensettyp>();
    }
    set
    {
      // Cleared first, so assigning null or a value of another type drops any set held back by an
      // earlier assignment.
      _dummyDatasource = null;
      if (value != null)
      {
        // Any other IVorlagensettyp skips the flag check, caption and list, and goes to the binder
        // unchanged.
        if (value is VorlagenverwaltungVorlagenset dataSource)
        {
          // A set whose type does not allow labels is kept aside and null goes to the binder, so
          // printer and copies stay unbound.
          if (!dataSource.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentypen.Etiketten))
          {
            _dummyDatasource = dataSource;
            value = null;
          }
          else
          {
            _dummyDatasource = null;
          }

          // Caption and template list are filled in both cases, so a set that is not bound is
          // still shown.
          gbDruckerEinstellungen.Text = $"Etiketten für Benutzer {dataSource.Benutzername} auf Rechner {dataSource.Rechnername}";
          ctrlVorlagen.DataSource = dataSource.VorlagenEtiketten;
        }
      }

      // Example: for a set without the Etiketten flag, value is null here, so the binder receives
      // null while the getter still returns the set from _dummyDatasource; with the flag, the set
      // itself is passed and the field stays null.
      this.SetDataSource<VorlagenverwaltungVorlagensetEtikettenEinstellungenControl, IVorlagensettyp>(value);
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
  public IElementAction<VorlagenverwaltungActionArgs> ActionExport => ctrlVorlagen.ActionExport;

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEdit { get; }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public IElementAction<VorlagenverwaltungActionEditElementArgs> ActionEditSelect { get; }

  #endregion Properties

  #region Methods

  /// <summary>
  /// Runs the base binding setup before asking for the binder, then ties the printer combo and the
  /// copies counter to the bound set.
  /// </summary>
  protected override void InitializeBinding()
  {
    base.InitializeBinding();
    var binder = this.GetBinder();
    // The casts assume the bound source is a VorlagenverwaltungVorlagenset. The combo lists
    // VerfügbareDrucker, shows Drucker.Name and writes the choice to Drucker1.
    binder.Bind<Drucker>(datasource => ((VorlagenverwaltungVorlagenset)datasource).Drucker1, cmbDrucker1
      , datasource => ((VorlagenverwaltungVorlagenset)datasource).VerfügbareDrucker, nameof(Drucker.Name));
    // The copies counter reads and writes Drucker1AnzahlExemplare of the same set.
    binder.Bind(datasource => ((VorlagenverwaltungVorlagenset)datasource).Drucker1AnzahlExemplare, nudDrucker1AnzahlExemplare);
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
    {
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the layout with the printer group in row 0 and the template group in row 1 of tlpMain,
  /// and label, combo, label and counter in columns 0 to 3 of the printer row. Sizes, texts and
  /// placement come from the resource file, and layout stays suspended until every child is set up.
  /// </summary>
  private void InitializeComponent()
  {
    var resources = new ComponentResourceManager(typeof(VorlagenverwaltungVorlagensetEtikettenEinstellungenControl));
    tlpMain = new TableLayoutPanel();
    gbDruckerEinstellungen = new GroupBox();
    tlpDruckerEinstellungen = new TableLayoutPanel();
    lblDrucker1 = new Label();
    lblDrucker1AnzahlExemplare = new Label();
    cmbDrucker1 = new ComboBox();
    nudDrucker1AnzahlExemplare = new NumericUpDown();
    gbVorlagen = new GroupBox();
    ctrlVorlagen = new VorlagenverwaltungVorlagenListControl();
    tlpMain.SuspendLayout();
    gbDruckerEinstellungen.SuspendLayout();
    tlpDruckerEinstellungen.SuspendLayout();
    ((ISupportInitialize)nudDrucker1AnzahlExemplare).BeginInit();
    gbVorlagen.SuspendLayout();
    SuspendLayout();
    // 
    // tlpMain
    // 
    resources.ApplyResources(tlpMain, "tlpMain");
    tlpMain.Controls.Add(gbDruckerEinstellungen, 0, 0);
    tlpMain.Controls.Add(gbVorlagen, 0, 1);
    tlpMain.Name = "tlpMain";
    // 
    // gbDruckerEinstellungen
    // 
    resources.ApplyResources(gbDruckerEinstellungen, "gbDruckerEinstellungen");
    gbDruckerEinstellungen.Controls.Add(tlpDruckerEinstellungen);
    gbDruckerEinstellungen.Name = "gbDruckerEinstellungen";
    gbDruckerEinstellungen.TabStop = false;
    // 
    // tlpDruckerEinstellungen
    // 
    resources.ApplyResources(tlpDruckerEinstellungen, "tlpDruckerEinstellungen");
    tlpDruckerEinstellungen.Controls.Add(lblDrucker1, 0, 0);
    tlpDruckerEinstellungen.Controls.Add(lblDrucker1AnzahlExemplare, 2, 0);
    tlpDruckerEinstellungen.Controls.Add(cmbDrucker1, 1, 0);
    tlpDruckerEinstellungen.Controls.Add(nudDrucker1AnzahlExemplare, 3, 0);
    tlpDruckerEinstellungen.Name = "tlpDruckerEinstellungen";
    // 
    // lblDrucker1
    // 
    resources.ApplyResources(lblDrucker1, "lblDrucker1");
    lblDrucker1.Name = "lblDrucker1";
    // 
    // lblDrucker1AnzahlExemplare
    // 
    resources.ApplyResources(lblDrucker1AnzahlExemplare, "lblDrucker1AnzahlExemplare");
    lblDrucker1AnzahlExemplare.Name = "lblDrucker1AnzahlExemplare";
    // 
    // cmbDrucker1
    // 
    resources.ApplyResources(cmbDrucker1, "cmbDrucker1");
    cmbDrucker1.FormattingEnabled = true;
    cmbDrucker1.Name = "cmbDrucker1";
    // 
    // nudDrucker1AnzahlExemplare
    // 
    resources.ApplyResources(nudDrucker1AnzahlExemplare, "nudDrucker1AnzahlExemplare");
    nudDrucker1AnzahlExemplare.Name = "nudDrucker1AnzahlExemplare";
    // 
    // gbVorlagen
    // 
    resources.ApplyResources(gbVorlagen, "gbVorlagen");
    gbVorlagen.Controls.Add(ctrlVorlagen);
    gbVorlagen.Name = "gbVorlagen";
    gbVorlagen.TabStop = false;
    // 
    // ctrlVorlagen
    // 
    resources.ApplyResources(ctrlVorlagen, "ctrlVorlagen");
    ctrlVorlagen.Name = "ctrlVorlagen";
    // 
    // VorlagenverwaltungVorlagensetEtikettenEinstellungenControl
    // 
    resources.ApplyResources(this, "$this");
    AutoScaleMode = AutoScaleMode.Font;
    Controls.Add(tlpMain);
    Name = "VorlagenverwaltungVorlagensetEtikettenEinstellungenControl";
    tlpMain.ResumeLayout(false);
    tlpMain.PerformLayout();
    gbDruckerEinstellungen.ResumeLayout(false);
    gbDruckerEinstellungen.PerformLayout();
    tlpDruckerEinstellungen.ResumeLayout(false);
    tlpDruckerEinstellungen.PerformLayout();
    ((ISupportInitialize)nudDrucker1AnzahlExemplare).EndInit();
    gbVorlagen.ResumeLayout(false);
    gbVorlagen.PerformLayout();
    ResumeLayout(false);
    PerformLayout();
  }

  #endregion Methods
}
