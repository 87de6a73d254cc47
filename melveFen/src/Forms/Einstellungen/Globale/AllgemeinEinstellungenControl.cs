/*
 * A settings page that shows general options: an accounting checkbox, a list view colour checkbox,
 * a text box for the SQL server connection and four remember checkboxes in one row. The
 * constructor lays out the controls, then creates two binders that share one error provider. Next
 * it pairs each option property with a private wrapper property over a control, and finally it
 * attaches tooltips. Callers fill the page by assigning OptionsDataSource or
 * EinstellungenDataSource. Each assignment passes straight through to the matching binder.
 */
#region

using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using melveFen.Models.Globale;
using privaNix;
using prireTec.classes.solsaTec;

#endregion

namespace melveFen.Forms.Einstellungen.Globale
{
  public class AllgemeinEinstellungenControl : cylatroUserControl
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.GroupBox grpListviewEinstellungen;
    private System.Windows.Forms.TableLayoutPanel basisEinstellungTableLayout;
    private System.Windows.Forms.CheckBox cbAlternierendeFarbenLw;
    private System.Windows.Forms.GroupBox grpBuchhaltungEinstellungen;
    private System.Windows.Forms.TableLayoutPanel buchhaltungEinstellungenTableLayout;
    private System.Windows.Forms.CheckBox cbEingangsrechnungNutzen;
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.GroupBox grpSQLEinstellungen;
    private System.Windows.Forms.TableLayoutPanel sqlEinstellungenTableLayout;
    private System.Windows.Forms.Label lbSQLServer;
    private System.Windows.Forms.TextBox tbSQLServer;
    private System.Windows.Forms.GroupBox grpMerkEinstellungen;
    private System.Windows.Forms.TableLayoutPanel merkEinstellungenTableLayout;
    private System.Windows.Forms.CheckBox cbArtikelverwaltung;
    private System.Windows.Forms.CheckBox cbKundenverwaltung;
    private System.Windows.Forms.CheckBox cbAuftragsverwaltung;
    private System.Windows.Forms.CheckBox cbRechnungsverwaltung;
    /// <summary>
    /// Readonly and assigned once in the constructor. BindControls registers no pairing on this
    /// binder, so its data source is only stored and handed back through EinstellungenDataSource.
    /// </summary>
    private readonly melveFen.Forms.Binder.SimpleObjectBinder<cylatroEinstellungen> einstellungenBinder;
    /// <summary>
    /// Every pairing made in BindControls is registered on this binder.
    /// </summary>
    private readonly melveFen.Forms.Binder.SimpleObjectBinder<cylatroOptionsProxy> optionsBinder;

    /// <summary>
    /// Both binders need errorProvider, which exists only after InitializeComponent, so that call
    /// must come first. Both share it, so error icons from either binder land on the same provider.
    /// </summary>
    public AllgemeinEinstellungenControl()
    {
      InitializeComponent();
      optionsBinder = new melveFen.Forms.Binder.SimpleObjectBinder<cylatroOptionsProxy>(this, errorProvider);
      einstellungenBinder = new melveFen.Forms.Binder.SimpleObjectBinder<cylatroEinstellungen>(this, errorProvider);

      // Binding happens before any data source is assigned. The lambdas read OptionsDataSource
      // when evaluated, not here, so a source set later is still picked up.
      BindControls();
      InitializeToolTips();
    }


    /// <summary>
    /// components owns errorProvider, so disposing it also releases the error icons.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // When disposing is false, as on a finalizer path, the managed components are left alone and
      // only the base class cleans up.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Reads and writes go straight to the binder. Assigning a new options object is how the page
    /// gets loaded with values.
    /// </summary>
    public cylatroOptionsProxy OptionsDataSource
    {
      get { return optionsBinder.DataSource; }
      set { optionsBinder.DataSource = value; }
    }


    /// <summary>
    /// Reads and writes are passed to einstellungenBinder unchanged, in the same way
    /// OptionsDataSource passes them to optionsBinder.
    /// </summary>
    public cylatroEinstellungen EinstellungenDataSource
    {
      get { return einstellungenBinder.DataSource; }
      set { einstellungenBinder.DataSource = value; }
    }


    /// <summary>
    /// Constructs the UserControl visual design.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.grpListviewEinstellungen = new System.Windows.Forms.GroupBox();
      this.basisEinstellungTableLayout = new System.Windows.Forms.TableLayoutPanel();
      this.cbAlternierendeFarbenLw = new System.Windows.Forms.CheckBox();
      this.grpBuchhaltungEinstellungen = new System.Windows.Forms.GroupBox();
      this.buchhaltungEinstellungenTableLayout = new System.Windows.Forms.TableLayoutPanel();
      this.cbEingangsrechnungNutzen = new System.Windows.Forms.CheckBox();
      this.grpSQLEinstellungen = new System.Windows.Forms.GroupBox();
      this.sqlEinstellungenTableLayout = new System.Windows.Forms.TableLayoutPanel();
      this.lbSQLServer = new System.Windows.Forms.Label();
      this.tbSQLServer = new System.Windows.Forms.TextBox();
      this.grpMerkEinstellungen = new System.Windows.Forms.GroupBox();
      this.merkEinstellungenTableLayout = new System.Windows.Forms.TableLayoutPanel();
      this.cbArtikelverwaltung = new System.Windows.Forms.CheckBox();
      this.cbKundenverwaltung = new System.Windows.Forms.CheckBox();
      this.cbAuftragsverwaltung = new System.Windows.Forms.CheckBox();
      this.cbRechnungsverwaltung = new System.Windows.Forms.CheckBox();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.tableLayoutPanel1.SuspendLayout();
      this.grpListviewEinstellungen.SuspendLayout();
      this.basisEinstellungTableLayout.SuspendLayout();
      this.grpBuchhaltungEinstellungen.SuspendLayout();
      this.buchhaltungEinstellungenTableLayout.SuspendLayout();
      this.grpSQLEinstellungen.SuspendLayout();
      this.sqlEinstellungenTableLayout.SuspendLayout();
      this.grpMerkEinstellungen.SuspendLayout();
      this.merkEinstellungenTableLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.Controls.Add(this.grpListviewEinstellungen, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.grpBuchhaltungEinstellungen, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.grpSQLEinstellungen, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.grpMerkEinstellungen, 0, 3);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 5;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(405, 214);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // grpListviewEinstellungen
      // 
      this.grpListviewEinstellungen.AutoSize = true;
      this.grpListviewEinstellungen.Controls.Add(this.basisEinstellungTableLayout);
      this.grpListviewEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpListviewEinstellungen.Location = new System.Drawing.Point(3, 51);
      this.grpListviewEinstellungen.Name = "GrpListviewEinstellungen";
      this.grpListviewEinstellungen.Size = new System.Drawing.Size(399, 42);
      this.grpListviewEinstellungen.TabIndex = 2;
      this.grpListviewEinstellungen.TabStop = false;
      this.grpListviewEinstellungen.Text = "Listview-Einstellungen";
      // 
      // basisEinstellungTableLayout
      // 
      this.basisEinstellungTableLayout.AutoSize = true;
      this.basisEinstellungTableLayout.ColumnCount = 1;
      this.basisEinstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.basisEinstellungTableLayout.Controls.Add(this.cbAlternierendeFarbenLw, 0, 0);
      this.basisEinstellungTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.basisEinstellungTableLayout.Location = new System.Drawing.Point(3, 16);
      this.basisEinstellungTableLayout.Name = "BasisEinstellungLabelTableLayoutControl";
      this.basisEinstellungTableLayout.RowCount = 2;
      this.basisEinstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.basisEinstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.basisEinstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.basisEinstellungTableLayout.Size = new System.Drawing.Size(393, 23);
      this.basisEinstellungTableLayout.TabIndex = 0;
      // 
      // cbAlternierendeFarbenLw
      // 
      this.cbAlternierendeFarbenLw.AutoSize = true;
      this.cbAlternierendeFarbenLw.Dock = System.Windows.Forms.DockStyle.Fill;
      this.errorProvider.SetIconPadding(this.cbAlternierendeFarbenLw, -20);
      this.cbAlternierendeFarbenLw.Location = new System.Drawing.Point(3, 3);
      this.cbAlternierendeFarbenLw.Name = "cbAlternierendeFarbenLw";
      this.cbAlternierendeFarbenLw.Size = new System.Drawing.Size(387, 17);
      this.cbAlternierendeFarbenLw.TabIndex = 0;
      this.cbAlternierendeFarbenLw.Text = "alternierende Farben in Listviews nutzen";
      this.cbAlternierendeFarbenLw.UseVisualStyleBackColor = true;
      // 
      // grpBuchhaltungEinstellungen
      // 
      this.grpBuchhaltungEinstellungen.AutoSize = true;
      this.grpBuchhaltungEinstellungen.Controls.Add(this.buchhaltungEinstellungenTableLayout);
      this.grpBuchhaltungEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpBuchhaltungEinstellungen.Location = new System.Drawing.Point(3, 3);
      this.grpBuchhaltungEinstellungen.Name = "GrpBuchhaltungEinstellungen";
      this.grpBuchhaltungEinstellungen.Size = new System.Drawing.Size(399, 42);
      this.grpBuchhaltungEinstellungen.TabIndex = 0;
      this.grpBuchhaltungEinstellungen.TabStop = false;
      this.grpBuchhaltungEinstellungen.Text = "Buchhaltung";
      // 
      // buchhaltungEinstellungenTableLayout
      // 
      this.buchhaltungEinstellungenTableLayout.AutoSize = true;
      this.buchhaltungEinstellungenTableLayout.ColumnCount = 1;
      this.buchhaltungEinstellungenTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.buchhaltungEinstellungenTableLayout.Controls.Add(this.cbEingangsrechnungNutzen, 0, 0);
      this.buchhaltungEinstellungenTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buchhaltungEinstellungenTableLayout.Location = new System.Drawing.Point(3, 16);
      this.buchhaltungEinstellungenTableLayout.Name = "BuchhaltungEinstellungenTableLayoutControl";
      this.buchhaltungEinstellungenTableLayout.RowCount = 2;
      this.buchhaltungEinstellungenTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.buchhaltungEinstellungenTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.buchhaltungEinstellungenTableLayout.Size = new System.Drawing.Size(393, 23);
      this.buchhaltungEinstellungenTableLayout.TabIndex = 0;
      // 
      // cbEingangsrechnungNutzen
      // 
      this.cbEingangsrechnungNutzen.AutoSize = true;
      this.cbEingangsrechnungNutzen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.errorProvider.SetIconPadding(this.cbEingangsrechnungNutzen, -20);
      this.cbEingangsrechnungNutzen.Location = new System.Drawing.Point(3, 3);
      this.cbEingangsrechnungNutzen.Name = "cbEingangsrechnungNutzen";
      this.cbEingangsrechnungNutzen.Size = new System.Drawing.Size(387, 17);
      this.cbEingangsrechnungNutzen.TabIndex = 0;
      this.cbEingangsrechnungNutzen.Text = "Eingangsrechnungen nutzen";
      this.cbEingangsrechnungNutzen.UseVisualStyleBackColor = true;
      // 
      // grpSQLEinstellungen
      // 
      this.grpSQLEinstellungen.AutoSize = true;
      this.grpSQLEinstellungen.Controls.Add(this.sqlEinstellungenTableLayout);
      this.grpSQLEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpSQLEinstellungen.Location = new System.Drawing.Point(3, 99);
      this.grpSQLEinstellungen.Name = "GrpSQLEinstellungen";
      this.grpSQLEinstellungen.Size = new System.Drawing.Size(399, 58);
      this.grpSQLEinstellungen.TabIndex = 4;
      this.grpSQLEinstellungen.TabStop = false;
      this.grpSQLEinstellungen.Text = "SQL-Server-Einstellungen";
      // 
      // sqlEinstellungenTableLayout
      // 
      this.sqlEinstellungenTableLayout.AutoSize = true;
      this.sqlEinstellungenTableLayout.ColumnCount = 1;
      this.sqlEinstellungenTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.sqlEinstellungenTableLayout.Controls.Add(this.lbSQLServer, 0, 0);
      this.sqlEinstellungenTableLayout.Controls.Add(this.tbSQLServer, 0, 1);
      this.sqlEinstellungenTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.sqlEinstellungenTableLayout.Location = new System.Drawing.Point(3, 16);
      this.sqlEinstellungenTableLayout.Name = "SQLEinstellungenTableLayoutControl";
      this.sqlEinstellungenTableLayout.RowCount = 3;
      this.sqlEinstellungenTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.sqlEinstellungenTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.sqlEinstellungenTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.sqlEinstellungenTableLayout.Size = new System.Drawing.Size(393, 39);
      this.sqlEinstellungenTableLayout.TabIndex = 0;
      // 
      // lbSQLServer
      // 
      this.lbSQLServer.AutoSize = true;
      this.lbSQLServer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbSQLServer.Location = new System.Drawing.Point(3, 0);
      this.lbSQLServer.Name = "lbSQLServer";
      this.lbSQLServer.Size = new System.Drawing.Size(387, 13);
      this.lbSQLServer.TabIndex = 0;
      this.lbSQLServer.Text = "SQL-Server-Verbindung:";
      // 
      // tbSQLServer
      // 
      this.tbSQLServer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tbSQLServer.Location = new System.Drawing.Point(3, 16);
      this.tbSQLServer.Name = "tbSQLServer";
      this.tbSQLServer.Size = new System.Drawing.Size(387, 20);
      this.tbSQLServer.TabIndex = 0;
      // 
      // grpMerkEinstellungen
      // 
      this.grpMerkEinstellungen.AutoSize = true;
      this.grpMerkEinstellungen.Controls.Add(this.merkEinstellungenTableLayout);
      this.grpMerkEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grpMerkEinstellungen.Location = new System.Drawing.Point(3, 163);
      this.grpMerkEinstellungen.Name = "GrpMerkEinstellungen";
      this.grpMerkEinstellungen.Size = new System.Drawing.Size(399, 42);
      this.grpMerkEinstellungen.TabIndex = 5;
      this.grpMerkEinstellungen.TabStop = false;
      this.grpMerkEinstellungen.Text = "Merk-Einstellungen";
      // 
      // merkEinstellungenTableLayout
      // 
      this.merkEinstellungenTableLayout.AutoSize = true;
      this.merkEinstellungenTableLayout.ColumnCount = 5;
      this.merkEinstellungenTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.merkEinstellungenTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.merkEinstellungenTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.merkEinstellungenTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.merkEinstellungenTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.merkEinstellungenTableLayout.Controls.Add(this.cbArtikelverwaltung, 0, 0);
      this.merkEinstellungenTableLayout.Controls.Add(this.cbKundenverwaltung, 1, 0);
      this.merkEinstellungenTableLayout.Controls.Add(this.cbAuftragsverwaltung, 2, 0);
      this.merkEinstellungenTableLayout.Controls.Add(this.cbRechnungsverwaltung, 3, 0);
      this.merkEinstellungenTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.merkEinstellungenTableLayout.Location = new System.Drawing.Point(3, 16);
      this.merkEinstellungenTableLayout.Name = "MerkEinstellungenTableLayoutControl";
      this.merkEinstellungenTableLayout.RowCount = 2;
      this.merkEinstellungenTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.merkEinstellungenTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.merkEinstellungenTableLayout.Size = new System.Drawing.Size(393, 23);
      this.merkEinstellungenTableLayout.TabIndex = 0;
      // 
      // cbArtikelverwaltung
      // 
      this.cbArtikelverwaltung.AutoSize = true;
      this.cbArtikelverwaltung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cbArtikelverwaltung.Location = new System.Drawing.Point(3, 3);
      this.cbArtikelverwaltung.Name = "cbArtikelverwaltung";
      this.cbArtikelverwaltung.Size = new System.Drawing.Size(55, 17);
      this.cbArtikelverwaltung.TabIndex = 0;
      this.cbArtikelverwaltung.Text = "Artikel";
      this.cbArtikelverwaltung.UseVisualStyleBackColor = true;
      // 
      // cbKundenverwaltung
      // 
      this.cbKundenverwaltung.AutoSize = true;
      this.cbKundenverwaltung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cbKundenverwaltung.Location = new System.Drawing.Point(64, 3);
      this.cbKundenverwaltung.Name = "cbKundenverwaltung";
      this.cbKundenverwaltung.Size = new System.Drawing.Size(63, 17);
      this.cbKundenverwaltung.TabIndex = 1;
      this.cbKundenverwaltung.Text = "Kunden";
      this.cbKundenverwaltung.UseVisualStyleBackColor = true;
      // 
      // cbAuftragsverwaltung
      // 
      this.cbAuftragsverwaltung.AutoSize = true;
      this.cbAuftragsverwaltung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cbAuftragsverwaltung.Location = new System.Drawing.Point(133, 3);
      this.cbAuftragsverwaltung.Name = "cbAuftragsverwaltung";
      this.cbAuftragsverwaltung.Size = new System.Drawing.Size(66, 17);
      this.cbAuftragsverwaltung.TabIndex = 2;
      this.cbAuftragsverwaltung.Text = "Aufträge";
      this.cbAuftragsverwaltung.UseVisualStyleBackColor = true;
      // 
      // cbRechnungsverwaltung
      // 
      this.cbRechnungsverwaltung.AutoSize = true;
      this.cbRechnungsverwaltung.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cbRechnungsverwaltung.Location = new System.Drawing.Point(205, 3);
      this.cbRechnungsverwaltung.Name = "cbRechnungsverwaltung";
      this.cbRechnungsverwaltung.Size = new System.Drawing.Size(88, 17);
      this.cbRechnungsverwaltung.TabIndex = 3;
      this.cbRechnungsverwaltung.Text = "Rechnungen";
      this.cbRechnungsverwaltung.UseVisualStyleBackColor = true;
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // AllgemeinEinstellungenControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Name = "GlobaleEinstellungenAllgemeinControl";
      this.Size = new System.Drawing.Size(405, 214);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.grpListviewEinstellungen.ResumeLayout(false);
      this.grpListviewEinstellungen.PerformLayout();
      this.basisEinstellungTableLayout.ResumeLayout(false);
      this.basisEinstellungTableLayout.PerformLayout();
      this.grpBuchhaltungEinstellungen.ResumeLayout(false);
      this.grpBuchhaltungEinstellungen.PerformLayout();
      this.buchhaltungEinstellungenTableLayout.ResumeLayout(false);
      this.buchhaltungEinstellungenTableLayout.PerformLayout();
      this.grpSQLEinstellungen.ResumeLayout(false);
      this.grpSQLEinstellungen.PerformLayout();
      this.sqlEinstellungenTableLayout.ResumeLayout(false);
      this.sqlEinstellungenTableLayout.PerformLayout();
      this.grpMerkEinstellungen.ResumeLayout(false);
      this.grpMerkEinstellungen.PerformLayout();
      this.merkEinstellungenTableLayout.ResumeLayout(false);
      this.merkEinstellungenTableLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }


    /// <summary>
    /// These private wrappers expose each control's state as a property, so the binder can target
    /// it through a property expression just as it targets the options object.
    /// </summary>
    private bool bEingangsrechnungNutzen
    {
      // Both accessors go directly to the checkbox, so a read always returns the current on-screen
      // state and a write shows up at once with no cached copy.
      get { return cbEingangsrechnungNutzen.Checked; }
      set { cbEingangsrechnungNutzen.Checked = value; }
    }


    /// <summary>
    /// The wrapper is named after the option property and not after its checkbox field, which keeps
    /// the two sides of the pairing in BindControls easy to match.
    /// </summary>
    private bool bAlternierendeFarbenListviews
    {
      get { return cbAlternierendeFarbenLw.Checked; }
      set { cbAlternierendeFarbenLw.Checked = value; }
    }


    /// <summary>
    /// This wrapper and the next three follow the same pattern for the checkboxes in columns 0 to 3
    /// of the remember-settings row.
    /// </summary>
    private bool bMerkArtikelverwaltung
    {
      get { return cbArtikelverwaltung.Checked; }
      set { cbArtikelverwaltung.Checked = value; }
    }


    private bool bMerkAuftragsverwaltung
    {
      get { return cbAuftragsverwaltung.Checked; }
      set { cbAuftragsverwaltung.Checked = value; }
    }


    private bool bMerkKundenverwaltung
    {
      get { return cbKundenverwaltung.Checked; }
      set { cbKundenverwaltung.Checked = value; }
    }


    private bool bMerkRechnungsverwaltung
    {
      get { return cbRechnungsverwaltung.Checked; }
      set { cbRechnungsverwaltung.Checked = value; }
    }


    /// <summary>
    /// This is the raw text of the box. Whatever is typed, including an empty string, is what gets
    /// bound.
    /// </summary>
    private string cSQLServer
    {
      // WinForms turns a null assigned to Text into an empty string, so if the options value is
      // null, a later read returns "" rather than null.
      get { return tbSQLServer.Text; }
      set { tbSQLServer.Text = value; }
    }


    /// <summary>
    /// Sealed so derived controls cannot replace ToString. It only defers to the base
    /// implementation.
    /// </summary>
    public sealed override string ToString()
    {
      return base.ToString();
    }


    /// <summary>
    /// Each call pairs an options property with the matching wrapper and the control it belongs to.
    /// Renaming a property on either side means changing the expression here, because the pairing
    /// is written as lambdas.
    /// </summary>
    private void BindControls()
    {
      // The third argument is the same control that the paired wrapper reads and writes. Keep all
      // three arguments pointing at one control when editing a line.
      optionsBinder.Bind(() => this.OptionsDataSource.bEingangsrechnungNutzen,    () => this.bEingangsrechnungNutzen,    cbEingangsrechnungNutzen);
      optionsBinder.Bind(() => this.OptionsDataSource.bAlternierendeFarbenListviews, () => this.bAlternierendeFarbenListviews, cbAlternierendeFarbenLw);
      // This is the only string pairing here, and every other call pairs a bool with a checkbox.
      optionsBinder.Bind(() => this.OptionsDataSource.cSQLServer,              () => this.cSQLServer,              tbSQLServer);
      optionsBinder.Bind(() => this.OptionsDataSource.bMerkArtikelverwaltung,   () => this.bMerkArtikelverwaltung,   cbArtikelverwaltung);
      optionsBinder.Bind(() => this.OptionsDataSource.bMerkAuftragsverwaltung,  () => this.bMerkAuftragsverwaltung,  cbAuftragsverwaltung);
      optionsBinder.Bind(() => this.OptionsDataSource.bMerkKundenverwaltung,    () => this.bMerkKundenverwaltung,    cbKundenverwaltung);
      optionsBinder.Bind(() => this.OptionsDataSource.bMerkRechnungsverwaltung, () => this.bMerkRechnungsverwaltung, cbRechnungsverwaltung);
    }
    
    

    /// <summary>
    /// The tooltip is created inside components, so the Dispose override above releases it together
    /// with the error provider.
    /// </summary>
    private void InitializeToolTips()
    {
      // Delays are in milliseconds: 200 before the tip shows, 5000 it stays open, and 500 before
      // it shows again when moving to another control. ShowAlways keeps tips working even when the
      // form is not active.
      var toolTip = new ToolTip(this.components) { ShowAlways = true, ReshowDelay = 500, AutoPopDelay = 5000, InitialDelay = 200 };
      // Tooltip texts are shown exactly as written here, and each call replaces any tip set
      // earlier for the same control.
      toolTip.SetToolTip(this.cbAlternierendeFarbenLw, "dipliziert eine Spalte in der Bestellverwaltung, in der angezeigt werden" +
                                              " soll ob die Rechnung bezahlt wurde");

      // The accounting checkbox gets its own text here. Only the four remember-settings checkboxes
      // below share one text.
      toolTip.SetToolTip(this.cbEingangsrechnungNutzen, "für das buchung-assistenten-gestütze system");

      // The four remember-settings checkboxes share one text, since each does the same for its own
      // area.
      toolTip.SetToolTip(this.cbArtikelverwaltung, "schaltet den Schnellzugriff in der Immer- auf Merk-Sichtbarkeit");

      toolTip.SetToolTip(this.cbAuftragsverwaltung, "schaltet den Schnellzugriff in der Immer- auf Merk-Sichtbarkeit");

      toolTip.SetToolTip(this.cbKundenverwaltung, "schaltet den Schnellzugriff in der Immer- auf Merk-Sichtbarkeit");

      toolTip.SetToolTip(this.cbRechnungsverwaltung, "schaltet den Schnellzugriff in der Immer- auf Merk-Sichtbarkeit");

      // The tip sits on the text box and not on the label above it, so it appears where the
      // connection is typed.
      toolTip.SetToolTip(this.tbSQLServer, "Hier den SQL-Server angeben");

    }
  }
}
