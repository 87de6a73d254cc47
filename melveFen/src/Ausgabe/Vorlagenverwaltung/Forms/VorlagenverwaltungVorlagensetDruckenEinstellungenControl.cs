/*
 * Provides a WinForms control for editing the print settings of a template set: two printers, each
 * with a copy count, plus a list of print templates. Setting DataSource with a template set fills
 * the group caption from the set's user and machine names and hands its print templates to the
 * embedded list control. The printer combos and copy counters are bound through the binder in
 * InitializeBinding. The add, import, delete and export actions are passed straight through from
 * the list control, while the edit and edit-select actions are proxied. If the set's type does not
 * allow print templates, the set is kept aside and the base data source receives null.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Ausgabe.Contracts;
using CYLATRO.Ausgabe.Vorlagensets;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;
using melveFen.Ausgabe.Vorlagenverwaltung.Properties;
using melveFen.Forms.Binder;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms;

[ToolboxItem(false)]
internal sealed class VorlagenverwaltungVorlagensetDruckenEinstellungenControl : cylatroUserControl
   , IUserControl<VorlagenverwaltungVorlagensetDruckenEinstellungenControl, IVorlagensettyp>
   , IVorlagenverwaltungVorlagensetEinstellungenControl
{
   /// <summary>
   /// Holds a set whose type does not allow print templates. The getter returns it ahead of the
   /// base data source, so callers still see the set they assigned while the binder gets null.
   /// </summary>
   private IVorlagensettyp _dummyDatasource;
   /// <summary>
   /// Flag tested against the set type's ErlaubteVorlagentypen to decide whether the set reaches
   /// the base data source.
   /// </summary>
   private const Vorlagentypen Vorlagentyp = Vorlagentypen.Drucken;

   private IContainer components;
   private TableLayoutPanel tlpMain;
   private GroupBox gbDruckerEinstellungen;
   private TableLayoutPanel tlpDruckerEinstellungen;
   private Label lblDrucker1;
   private Label lblDrucker2;
   private Label lblDrucker1AnzahlExemplare;
   private Label lblDrucker2AnzahlExemplare;
   private ComboBox cmbDrucker1;
   private ComboBox cmbDrucker2;
   private NumericUpDown nudDrucker1AnzahlExemplare;
   private NumericUpDown nudDrucker2AnzahlExemplare;
   private GroupBox gbVorlagen;
   private VorlagenverwaltungVorlagenListControl ctrlVorlagen;

   public VorlagenverwaltungVorlagensetDruckenEinstellungenControl()
   {
      InitializeComponent();

      // Runs after InitializeComponent because ctrlVorlagen must already exist. Both proxies wrap
      // the list control's edit actions in Drucken-typed arguments: edit uses DefaultDesignObject
      // and edit-select uses BrowseDesignObject.
      ActionEdit = ActionFactory.Proxy(ctrlVorlagen.ActionEdit, a =>
         new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Drucken, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.DefaultDesignObject));
      ActionEditSelect = ActionFactory.Proxy(ctrlVorlagen.ActionEditSelect, a =>
         new VorlagenverwaltungActionEditElementArgs(a, VorlagenverwaltungActionEditElementType.Drucken, VorlagenverwaltungActionEditElementArgs.DesignObjectSelectionModes.BrowseDesignObject));
   }

   [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
   [Browsable(false)]
   public IVorlagensettyp DataSource
   {
      // Prefers the kept-aside set, so a disallowed set still reads back as assigned.
      get => _dummyDatasource ?? ((IUserControl<VorlagenverwaltungVorlagensetDruckenEinstellungenControl, IVorlagensettyp>)this).GetDataSource();
      set
      {
         // On null, the caption and the template list are left as they were; _dummyDatasource
         // and the base data source are cleared.
         _dummyDatasource = null;
         if (value != null)
         {
            // Values of any other type reach SetDataSource unchanged, without touching the caption
            // or the template list.
            if (value is VorlagenverwaltungVorlagenset vorlagenset)
            {
               // Example: if the type's allowed flags lack Drucken, the set is stored in
               // _dummyDatasource and value becomes null. The caption and the template list are
               // still filled from the set.
               if (!vorlagenset.Vorlagensettyp.ErlaubteVorlagentypen.HasFlag(Vorlagentyp))
               {
                  _dummyDatasource = value;
                  value = null;
               }
               else
               {
                  _dummyDatasource = null;
               }

               gbDruckerEinstellungen.Text = string.Format(VorlagenVerwaltungResources.VorlagenverwaltungVorlagensetDruckenEinstellungenControl_DataSource_Drucker_für_Benutzer__0__auf_Rechner__1_, vorlagenset.Benutzername, vorlagenset.Rechnername);

               ctrlVorlagen.DataSource = vorlagenset.VorlagenDrucken;
            }
         }

         ((IUserControl<VorlagenverwaltungVorlagensetDruckenEinstellungenControl, IVorlagensettyp>)this).SetDataSource(value);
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

   protected override void InitializeBinding()
   {
      base.InitializeBinding();

      var binder = ((IUserControl<VorlagenverwaltungVorlagensetDruckenEinstellungenControl, IVorlagensettyp>)this).GetBinder();

      // Each combo offers VerfügbareDrucker, shows Drucker.Name and writes the chosen printer to
      // Drucker1 or Drucker2. The lambdas cast the data source to VorlagenverwaltungVorlagenset.
      binder.Bind(datasource => ((VorlagenverwaltungVorlagenset)datasource).Drucker1, cmbDrucker1, datasource => ((VorlagenverwaltungVorlagenset)datasource).VerfügbareDrucker, nameof(Drucker.Name));
      // Binds the copy counter of the first printer; the second pair below mirrors this for
      // Drucker2.
      binder.Bind(datasource => ((VorlagenverwaltungVorlagenset)datasource).Drucker1AnzahlExemplare, nudDrucker1AnzahlExemplare);

      binder.Bind(datasource => ((VorlagenverwaltungVorlagenset)datasource).Drucker2, cmbDrucker2, datasource => ((VorlagenverwaltungVorlagenset)datasource).VerfügbareDrucker, nameof(Drucker.Name));
      binder.Bind(datasource => ((VorlagenverwaltungVorlagenset)datasource).Drucker2AnzahlExemplare, nudDrucker2AnzahlExemplare);
   }

   protected override void Dispose(bool disposing)
   {
      // The components container is disposed only on the disposing path. Child controls are
      // released by the base Control.Dispose.
      if (disposing && components != null)
      {
         components.Dispose();
      }

      base.Dispose(disposing);
   }

   private void InitializeComponent()
   {
      var resources = new ComponentResourceManager(typeof(VorlagenverwaltungVorlagensetDruckenEinstellungenControl));
      tlpMain = new TableLayoutPanel();
      gbDruckerEinstellungen = new GroupBox();
      tlpDruckerEinstellungen = new TableLayoutPanel();
      lblDrucker1 = new Label();
      lblDrucker2 = new Label();
      lblDrucker1AnzahlExemplare = new Label();
      lblDrucker2AnzahlExemplare = new Label();
      cmbDrucker1 = new ComboBox();
      cmbDrucker2 = new ComboBox();
      nudDrucker1AnzahlExemplare = new NumericUpDown();
      nudDrucker2AnzahlExemplare = new NumericUpDown();
      gbVorlagen = new GroupBox();
      ctrlVorlagen = new VorlagenverwaltungVorlagenListControl();
      tlpMain.SuspendLayout();
      gbDruckerEinstellungen.SuspendLayout();
      tlpDruckerEinstellungen.SuspendLayout();
      ((ISupportInitialize)nudDrucker1AnzahlExemplare).BeginInit();
      ((ISupportInitialize)nudDrucker2AnzahlExemplare).BeginInit();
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
      tlpDruckerEinstellungen.Controls.Add(lblDrucker2, 0, 1);
      tlpDruckerEinstellungen.Controls.Add(lblDrucker1AnzahlExemplare, 2, 0);
      tlpDruckerEinstellungen.Controls.Add(lblDrucker2AnzahlExemplare, 2, 1);
      tlpDruckerEinstellungen.Controls.Add(cmbDrucker1, 1, 0);
      tlpDruckerEinstellungen.Controls.Add(cmbDrucker2, 1, 1);
      tlpDruckerEinstellungen.Controls.Add(nudDrucker1AnzahlExemplare, 3, 0);
      tlpDruckerEinstellungen.Controls.Add(nudDrucker2AnzahlExemplare, 3, 1);
      tlpDruckerEinstellungen.Name = "tlpDruckerEinstellungen";
      // 
      // lblDrucker1
      // 
      resources.ApplyResources(lblDrucker1, "lblDrucker1");
      lblDrucker1.Name = "lblDrucker1";
      // 
      // lblDrucker2
      // 
      resources.ApplyResources(lblDrucker2, "lblDrucker2");
      lblDrucker2.Name = "lblDrucker2";
      // 
      // lblDrucker1AnzahlExemplare
      // 
      resources.ApplyResources(lblDrucker1AnzahlExemplare, "lblDrucker1AnzahlExemplare");
      lblDrucker1AnzahlExemplare.Name = "lblDrucker1AnzahlExemplare";
      // 
      // lblDrucker2AnzahlExemplare
      // 
      resources.ApplyResources(lblDrucker2AnzahlExemplare, "lblDrucker2AnzahlExemplare");
      lblDrucker2AnzahlExemplare.Name = "lblDrucker2AnzahlExemplare";
      // 
      // cmbDrucker1
      // 
      resources.ApplyResources(cmbDrucker1, "cmbDrucker1");
      cmbDrucker1.FormattingEnabled = true;
      cmbDrucker1.Name = "cmbDrucker1";
      // 
      // cmbDrucker2
      // 
      resources.ApplyResources(cmbDrucker2, "cmbDrucker2");
      cmbDrucker2.FormattingEnabled = true;
      cmbDrucker2.Name = "cmbDrucker2";
      // 
      // nudDrucker1AnzahlExemplare
      // 
      resources.ApplyResources(nudDrucker1AnzahlExemplare, "nudDrucker1AnzahlExemplare");
      nudDrucker1AnzahlExemplare.Name = "nudDrucker1AnzahlExemplare";
      // 
      // nudDrucker2AnzahlExemplare
      // 
      resources.ApplyResources(nudDrucker2AnzahlExemplare, "nudDrucker2AnzahlExemplare");
      nudDrucker2AnzahlExemplare.Name = "nudDrucker2AnzahlExemplare";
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
      // VorlagenverwaltungVorlagensetDruckenEinstellungenControl
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(tlpMain);
      Name = "VorlagenverwaltungVorlagensetDruckenEinstellungenControl";
      tlpMain.ResumeLayout(false);
      tlpMain.PerformLayout();
      gbDruckerEinstellungen.ResumeLayout(false);
      gbDruckerEinstellungen.PerformLayout();
      tlpDruckerEinstellungen.ResumeLayout(false);
      tlpDruckerEinstellungen.PerformLayout();
      ((ISupportInitialize)nudDrucker1AnzahlExemplare).EndInit();
      ((ISupportInitialize)nudDrucker2AnzahlExemplare).EndInit();
      gbVorlagen.ResumeLayout(false);
      gbVorlagen.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
   }
}
