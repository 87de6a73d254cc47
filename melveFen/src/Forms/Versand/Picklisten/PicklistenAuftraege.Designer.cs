#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using prireTec.classes;
using prireTec.classes.solsaTec;
using lormeDor;
using mellaRel;
using Label = System.Windows.Forms.Label;

#endregion

namespace melveFen.Forms.Versand.Picklisten
{
  partial class PicklistenAuftraege
  {
    /// <summary>
    ///   Erforderliche Designervariable.
    /// </summary>
    private IContainer components = null;

    private readonly Dictionary<int, cylatroFilterComboBoxItem> _warenlagerListe = new Dictionary<int, cylatroFilterComboBoxItem>();

    /// <summary>
    ///   Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    ///   Erforderliche Methode für die Designerunterstützung.
    ///   Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PicklistenAuftraege));
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.cylatroListView_Auftraege = new talteNor.cylatroListViewEx.cylatroListViewEx();
      this.cylatroListView_Picklisten = new talteNor.cylatroListViewEx.cylatroListViewEx();
      this.panel3 = new System.Windows.Forms.Panel();
      this.choiceBoxStatus = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
      this.cylatroTextBox_Kunde = new talteNor.cylatroTextBox();
      this.cylatroTextBox_Picklistennummer = new talteNor.cylatroTextBox();
      this.cylatroTextBox_Auftragsnummer = new talteNor.cylatroTextBox();
      this.cylatroTextBox_Artikelnummer = new talteNor.cylatroTextBox();
      this.choiceBoxWarenlager = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.labelAnzeige = new System.Windows.Forms.Label();
      this.b_test = new System.Windows.Forms.Button();
      this.tableLayoutPanel1.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 1;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.cylatroListView_Auftraege, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.cylatroListView_Picklisten, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 4;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(573, 405);
      this.tableLayoutPanel1.TabIndex = 2;
      // 
      // cylatroListView_Auftraege
      // 
      this.cylatroListView_Auftraege.AllowColumnReorder = true;
      this.cylatroListView_Auftraege.AutoEvents = true;
      this.cylatroListView_Auftraege.AutoResizeLastColumn = false;
      this.cylatroListView_Auftraege.DataCountSummary = "";
      this.cylatroListView_Auftraege.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cylatroListView_Auftraege.DontMoveEditControl = false;
      this.cylatroListView_Auftraege.DontUseNotEditableRows = false;
      this.cylatroListView_Auftraege.EditableCellColor = System.Drawing.Color.LightPink;
      this.cylatroListView_Auftraege.FilterVerunden = true;
      this.cylatroListView_Auftraege.FullRowSelect = true;
      this.cylatroListView_Auftraege.GridLines = true;
      this.cylatroListView_Auftraege.HeaderImageWidth = 16;
      this.cylatroListView_Auftraege.HelpButton = null;
      this.cylatroListView_Auftraege.HelpURL = null;
      this.cylatroListView_Auftraege.HelpURLMulti = null;
      this.cylatroListView_Auftraege.HideSelection = false;
      this.cylatroListView_Auftraege.InitalCheckedStatus = true;
      this.cylatroListView_Auftraege.ItemHeight = 16;
      this.cylatroListView_Auftraege.CYLATROCheckBoxes = false;
      this.cylatroListView_Auftraege.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
      this.cylatroListView_Auftraege.cylatroObjectType = null;
      this.cylatroListView_Auftraege.ListViewID = 0;
      this.cylatroListView_Auftraege.Location = new System.Drawing.Point(3, 63);
      this.cylatroListView_Auftraege.Name = "cylatroListView_Auftraege";
      this.cylatroListView_Auftraege.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListView_Auftraege.NotEditableRows")));
      this.cylatroListView_Auftraege.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListView_Auftraege.OptSQL")));
      this.cylatroListView_Auftraege.RefreshAllowed = true;
      this.cylatroListView_Auftraege.SaveButton = null;
      this.cylatroListView_Auftraege.SettingsColumnAvailable = 0;
      this.cylatroListView_Auftraege.ShowEditToolTip = false;
      this.cylatroListView_Auftraege.ShowEditToolTipDuration = 2000;
      this.cylatroListView_Auftraege.Size = new System.Drawing.Size(567, 152);
      this.cylatroListView_Auftraege.SQLFrame = null;
      this.cylatroListView_Auftraege.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListView_Auftraege.SQLOverFill")));
      this.cylatroListView_Auftraege.SummaryControl = null;
      this.cylatroListView_Auftraege.TabIndex = 8;
      this.cylatroListView_Auftraege.ToggleWhiteAndGray = false;
      this.cylatroListView_Auftraege.UseCompatibleStateImageBehavior = false;
      this.cylatroListView_Auftraege.View = System.Windows.Forms.View.Details;
      this.cylatroListView_Auftraege.VirtualMode = true;
      this.cylatroListView_Auftraege.VisibleRows = 60;
      this.cylatroListView_Auftraege.SelectedIndexChanged += new System.EventHandler(this.cylatroListView_Auftraege_SelectedIndexChanged);
      this.cylatroListView_Auftraege.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cylatroListView_Auftraege_MouseDoubleClick);
      // 
      // cylatroListView_Picklisten
      // 
      this.cylatroListView_Picklisten.AllowColumnReorder = true;
      this.cylatroListView_Picklisten.AutoEvents = true;
      this.cylatroListView_Picklisten.AutoResizeLastColumn = false;
      this.cylatroListView_Picklisten.DataCountSummary = "";
      this.cylatroListView_Picklisten.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cylatroListView_Picklisten.DontMoveEditControl = false;
      this.cylatroListView_Picklisten.DontUseNotEditableRows = false;
      this.cylatroListView_Picklisten.EditableCellColor = System.Drawing.Color.LightPink;
      this.cylatroListView_Picklisten.FilterVerunden = true;
      this.cylatroListView_Picklisten.FullRowSelect = true;
      this.cylatroListView_Picklisten.GridLines = true;
      this.cylatroListView_Picklisten.HeaderImageWidth = 16;
      this.cylatroListView_Picklisten.HelpButton = null;
      this.cylatroListView_Picklisten.HelpURL = null;
      this.cylatroListView_Picklisten.HelpURLMulti = null;
      this.cylatroListView_Picklisten.HideSelection = false;
      this.cylatroListView_Picklisten.InitalCheckedStatus = true;
      this.cylatroListView_Picklisten.ItemHeight = 16;
      this.cylatroListView_Picklisten.CYLATROCheckBoxes = false;
      this.cylatroListView_Picklisten.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
      this.cylatroListView_Picklisten.cylatroObjectType = null;
      this.cylatroListView_Picklisten.ListViewID = 0;
      this.cylatroListView_Picklisten.Location = new System.Drawing.Point(3, 250);
      this.cylatroListView_Picklisten.Name = "cylatroListView_Picklisten";
      this.cylatroListView_Picklisten.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListView_Picklisten.NotEditableRows")));
      this.cylatroListView_Picklisten.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListView_Picklisten.OptSQL")));
      this.cylatroListView_Picklisten.RefreshAllowed = true;
      this.cylatroListView_Picklisten.SaveButton = null;
      this.cylatroListView_Picklisten.SettingsColumnAvailable = 0;
      this.cylatroListView_Picklisten.ShowEditToolTip = false;
      this.cylatroListView_Picklisten.ShowEditToolTipDuration = 2000;
      this.cylatroListView_Picklisten.Size = new System.Drawing.Size(567, 152);
      this.cylatroListView_Picklisten.SQLFrame = null;
      this.cylatroListView_Picklisten.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListView_Picklisten.SQLOverFill")));
      this.cylatroListView_Picklisten.SummaryControl = null;
      this.cylatroListView_Picklisten.TabIndex = 12;
      this.cylatroListView_Picklisten.ToggleWhiteAndGray = false;
      this.cylatroListView_Picklisten.UseCompatibleStateImageBehavior = false;
      this.cylatroListView_Picklisten.View = System.Windows.Forms.View.Details;
      this.cylatroListView_Picklisten.VirtualMode = true;
      this.cylatroListView_Picklisten.VisibleRows = 60;
      this.cylatroListView_Picklisten.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cylatroListView_Picklisten_MouseDoubleClick);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.choiceBoxStatus);
      this.panel3.Controls.Add(this.cylatroTextBox_Kunde);
      this.panel3.Controls.Add(this.cylatroTextBox_Picklistennummer);
      this.panel3.Controls.Add(this.cylatroTextBox_Auftragsnummer);
      this.panel3.Controls.Add(this.cylatroTextBox_Artikelnummer);
      this.panel3.Controls.Add(this.choiceBoxWarenlager);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel3.Location = new System.Drawing.Point(3, 3);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(567, 54);
      this.panel3.TabIndex = 2;
      // 
      // choiceBoxStatus
      // 
      this.choiceBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.choiceBoxStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.choiceBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.choiceBoxStatus.FormattingEnabled = true;
      this.choiceBoxStatus.ItemHeight = 17;
      this.choiceBoxStatus.ListViewEx = null;
      this.choiceBoxStatus.Location = new System.Drawing.Point(290, 29);
      this.choiceBoxStatus.Name = "choiceBoxStatus";
      this.choiceBoxStatus.Size = new System.Drawing.Size(134, 23);
      this.choiceBoxStatus.TabIndex = 8;
      // 
      // cylatroTextBox_Kunde
      // 
      this.cylatroTextBox_Kunde.BackColor = System.Drawing.Color.White;
      this.cylatroTextBox_Kunde.ExecuteSQLOnEmptyEnter = false;
      this.cylatroTextBox_Kunde.Filter = null;
      this.cylatroTextBox_Kunde.ForeColor = System.Drawing.Color.Gray;
      this.cylatroTextBox_Kunde.initialValue = "...Kunde";
      this.cylatroTextBox_Kunde.cylatroListViewEx = null;
      this.cylatroTextBox_Kunde.Location = new System.Drawing.Point(146, 29);
      this.cylatroTextBox_Kunde.Name = "cylatroTextBox_Kunde";
      this.cylatroTextBox_Kunde.Numeric = false;
      this.cylatroTextBox_Kunde.OnlyThrowBeforeClicked = false;
      this.cylatroTextBox_Kunde.Required = false;
      this.cylatroTextBox_Kunde.Size = new System.Drawing.Size(137, 20);
      this.cylatroTextBox_Kunde.TabIndex = 6;
      this.cylatroTextBox_Kunde.Text = "...Kunde";
      this.cylatroTextBox_Kunde.UseClearBox = true;
      this.cylatroTextBox_Kunde.Validation = privaNix.ValidationType.None;
      // 
      // cylatroTextBox_Picklistennummer
      // 
      this.cylatroTextBox_Picklistennummer.BackColor = System.Drawing.Color.White;
      this.cylatroTextBox_Picklistennummer.ExecuteSQLOnEmptyEnter = false;
      this.cylatroTextBox_Picklistennummer.Filter = null;
      this.cylatroTextBox_Picklistennummer.ForeColor = System.Drawing.Color.Gray;
      this.cylatroTextBox_Picklistennummer.initialValue = "...Picklistennummer";
      this.cylatroTextBox_Picklistennummer.cylatroListViewEx = null;
      this.cylatroTextBox_Picklistennummer.Location = new System.Drawing.Point(3, 3);
      this.cylatroTextBox_Picklistennummer.Name = "cylatroTextBox_Picklistennummer";
      this.cylatroTextBox_Picklistennummer.Numeric = false;
      this.cylatroTextBox_Picklistennummer.OnlyThrowBeforeClicked = false;
      this.cylatroTextBox_Picklistennummer.Required = false;
      this.cylatroTextBox_Picklistennummer.Size = new System.Drawing.Size(137, 20);
      this.cylatroTextBox_Picklistennummer.TabIndex = 3;
      this.cylatroTextBox_Picklistennummer.Text = "...Picklistennummer";
      this.cylatroTextBox_Picklistennummer.UseClearBox = true;
      this.cylatroTextBox_Picklistennummer.Validation = privaNix.ValidationType.None;
      // 
      // cylatroTextBox_Auftragsnummer
      // 
      this.cylatroTextBox_Auftragsnummer.BackColor = System.Drawing.Color.White;
      this.cylatroTextBox_Auftragsnummer.ExecuteSQLOnEmptyEnter = false;
      this.cylatroTextBox_Auftragsnummer.Filter = null;
      this.cylatroTextBox_Auftragsnummer.ForeColor = System.Drawing.Color.Gray;
      this.cylatroTextBox_Auftragsnummer.initialValue = "...Auftragsnummer";
      this.cylatroTextBox_Auftragsnummer.cylatroListViewEx = null;
      this.cylatroTextBox_Auftragsnummer.Location = new System.Drawing.Point(3, 29);
      this.cylatroTextBox_Auftragsnummer.Name = "cylatroTextBox_Auftragsnummer";
      this.cylatroTextBox_Auftragsnummer.Numeric = false;
      this.cylatroTextBox_Auftragsnummer.OnlyThrowBeforeClicked = false;
      this.cylatroTextBox_Auftragsnummer.Required = false;
      this.cylatroTextBox_Auftragsnummer.Size = new System.Drawing.Size(137, 20);
      this.cylatroTextBox_Auftragsnummer.TabIndex = 4;
      this.cylatroTextBox_Auftragsnummer.Text = "...Auftragsnummer";
      this.cylatroTextBox_Auftragsnummer.UseClearBox = true;
      this.cylatroTextBox_Auftragsnummer.Validation = privaNix.ValidationType.None;
      // 
      // cylatroTextBox_Artikelnummer
      // 
      this.cylatroTextBox_Artikelnummer.BackColor = System.Drawing.Color.White;
      this.cylatroTextBox_Artikelnummer.ExecuteSQLOnEmptyEnter = false;
      this.cylatroTextBox_Artikelnummer.Filter = null;
      this.cylatroTextBox_Artikelnummer.ForeColor = System.Drawing.Color.Gray;
      this.cylatroTextBox_Artikelnummer.initialValue = "...Artikelnummer";
      this.cylatroTextBox_Artikelnummer.cylatroListViewEx = null;
      this.cylatroTextBox_Artikelnummer.Location = new System.Drawing.Point(146, 3);
      this.cylatroTextBox_Artikelnummer.Name = "cylatroTextBox_Artikelnummer";
      this.cylatroTextBox_Artikelnummer.Numeric = false;
      this.cylatroTextBox_Artikelnummer.OnlyThrowBeforeClicked = false;
      this.cylatroTextBox_Artikelnummer.Required = false;
      this.cylatroTextBox_Artikelnummer.Size = new System.Drawing.Size(137, 20);
      this.cylatroTextBox_Artikelnummer.TabIndex = 5;
      this.cylatroTextBox_Artikelnummer.Text = "...Artikelnummer";
      this.cylatroTextBox_Artikelnummer.UseClearBox = true;
      this.cylatroTextBox_Artikelnummer.Validation = privaNix.ValidationType.None;
      // 
      // choiceBoxWarenlager
      // 
      this.choiceBoxWarenlager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.choiceBoxWarenlager.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.choiceBoxWarenlager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.choiceBoxWarenlager.FormattingEnabled = true;
      this.choiceBoxWarenlager.ItemHeight = 17;
      this.choiceBoxWarenlager.ListViewEx = null;
      this.choiceBoxWarenlager.Location = new System.Drawing.Point(430, 29);
      this.choiceBoxWarenlager.Name = "choiceBoxWarenlager";
      this.choiceBoxWarenlager.Size = new System.Drawing.Size(134, 23);
      this.choiceBoxWarenlager.TabIndex = 7;
      this.choiceBoxWarenlager.SelectedIndexChanged += new System.EventHandler(this.cylatroChoiceBox_Warenlager_SelectedIndexChanged);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.labelAnzeige);
      this.panel1.Controls.Add(this.b_test);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(2, 220);
      this.panel1.Margin = new System.Windows.Forms.Padding(2);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(569, 25);
      this.panel1.TabIndex = 9;
      // 
      // labelAnzeige
      // 
      this.labelAnzeige.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.labelAnzeige.Location = new System.Drawing.Point(212, 2);
      this.labelAnzeige.Name = "labelAnzeige";
      this.labelAnzeige.Size = new System.Drawing.Size(353, 18);
      this.labelAnzeige.TabIndex = 11;
      this.labelAnzeige.Text = "0 Einträge angezeigt";
      this.labelAnzeige.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // b_test
      // 
      this.b_test.Location = new System.Drawing.Point(1, 0);
      this.b_test.Name = "b_test";
      this.b_test.Size = new System.Drawing.Size(137, 23);
      this.b_test.TabIndex = 10;
      this.b_test.Text = "Öffnen";
      this.b_test.UseVisualStyleBackColor = true;
      this.b_test.Click += new System.EventHandler(this.B_test_Click);
      // 
      // PicklistenAuftraege
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(573, 405);
      this.Controls.Add(this.tableLayoutPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MinimumSize = new System.Drawing.Size(573, 405);
      this.Name = "PicklistenAuftraege";
      this.Text = "PicklistenAuftraege";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private TableLayoutPanel tableLayoutPanel1;
    private cylatroListViewEx cylatroListView_Auftraege;
    private cylatroListViewEx cylatroListView_Picklisten;
    private Panel panel3;
    private cylatroTextBox cylatroTextBox_Kunde;
    private cylatroTextBox cylatroTextBox_Picklistennummer;
    private cylatroTextBox cylatroTextBox_Auftragsnummer;
    private cylatroTextBox cylatroTextBox_Artikelnummer;
    private cylatroListViewExFilterComboBox choiceBoxWarenlager;
    private Panel panel1;
    private Label labelAnzeige;
    private Button b_test;
    private cylatroListViewExFilterComboBox choiceBoxStatus;



  }
}
