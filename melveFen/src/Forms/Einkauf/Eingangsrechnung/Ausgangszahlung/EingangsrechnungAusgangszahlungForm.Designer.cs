using System;
using talteNor.Actions;

namespace melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung
{
	partial class EingangsrechnungAusgangszahlungForm
	{
		System.ComponentModel.IContainer components;
		privaNix.cylatroDialogHeader Header;
		privaNix.cylatroDialogFooter DialogFooterItem;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanelEmpfaengerKonto;
		System.Windows.Forms.GroupBox groupBoxKonto;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanelKonto;
		System.Windows.Forms.Label labelKonto;
		System.Windows.Forms.Label labelBetrag;
		System.Windows.Forms.TextBox textBoxBetrag;
		System.Windows.Forms.ComboBox comboBoxKonto;
		System.Windows.Forms.GroupBox groupBoxBankverbindung;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanelBankverbindung;
		System.Windows.Forms.GroupBox groupBoxKommunikation;
		System.Windows.Forms.TableLayoutPanel tableLayoutPanelKommunikation;
		System.Windows.Forms.GroupBox groupBoxVerwendungszweck;
		System.Windows.Forms.TextBox textBoxVerwendungszweck;
		System.Windows.Forms.GroupBox groupBoxInternerKommentar;
		System.Windows.Forms.TextBox textBoxInternerKommentar;
		System.Windows.Forms.TextBox textBoxBankName;
		System.Windows.Forms.TextBox textBoxIban;
		System.Windows.Forms.TextBox textBoxBic;
		System.Windows.Forms.Label labelBankName;
		System.Windows.Forms.Label labelIban;
		System.Windows.Forms.Label labelBic;
		System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSelectEmpfaengerKonto;
		System.Windows.Forms.Button btnKontoAuswaehlen;
		System.Windows.Forms.Button buttonEmpfaengerKontoBearbeiten;
		System.Windows.Forms.Button buttonAnlegen;
		
		[System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0052")]
		private readonly SimpleAction actionEmpfaengerKontoAuswaehlen = new SimpleAction();
		[System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0052")]
		private readonly SimpleAction actionEmpfaengerKontoBearbeiten = new SimpleAction();
		[System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0052")]
		private readonly SimpleAction actionEmpfaengerKontoAnlegen = new SimpleAction();
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Nicht verwendete private Member entfernen", Justification = "<Ausstehend>")]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE1006:Benennungsstile", Justification = "<Ausstehend>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0051:Nicht verwendete private Member entfernen", Justification = "<Ausstehend>")]
		private void DesignerGeneratedInitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung.EingangsrechnungAusgangszahlungForm));
			this.Header = new privaNix.cylatroDialogHeader();
			this.DialogFooterItem = new privaNix.cylatroDialogFooter();
			this.tableLayoutPanelEmpfaengerKonto = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxKonto = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelKonto = new System.Windows.Forms.TableLayoutPanel();
			this.comboBoxKonto = new System.Windows.Forms.ComboBox();
			this.labelKonto = new System.Windows.Forms.Label();
			this.labelBetrag = new System.Windows.Forms.Label();
			this.textBoxBetrag = new System.Windows.Forms.TextBox();
			this.groupBoxBankverbindung = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelBankverbindung = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxBankName = new System.Windows.Forms.TextBox();
			this.textBoxIban = new System.Windows.Forms.TextBox();
			this.textBoxBic = new System.Windows.Forms.TextBox();
			this.labelBankName = new System.Windows.Forms.Label();
			this.labelIban = new System.Windows.Forms.Label();
			this.labelBic = new System.Windows.Forms.Label();
			this.flowLayoutPanelSelectEmpfaengerKonto = new System.Windows.Forms.FlowLayoutPanel();
			this.btnKontoAuswaehlen = new System.Windows.Forms.Button();
			this.buttonEmpfaengerKontoBearbeiten = new System.Windows.Forms.Button();
			this.buttonAnlegen = new System.Windows.Forms.Button();
			this.groupBoxKommunikation = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelKommunikation = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxVerwendungszweck = new System.Windows.Forms.GroupBox();
			this.textBoxVerwendungszweck = new System.Windows.Forms.TextBox();
			this.groupBoxInternerKommentar = new System.Windows.Forms.GroupBox();
			this.textBoxInternerKommentar = new System.Windows.Forms.TextBox();
			this.tableLayoutPanelEmpfaengerKonto.SuspendLayout();
			this.groupBoxKonto.SuspendLayout();
			this.tableLayoutPanelKonto.SuspendLayout();
			this.groupBoxBankverbindung.SuspendLayout();
			this.tableLayoutPanelBankverbindung.SuspendLayout();
			this.flowLayoutPanelSelectEmpfaengerKonto.SuspendLayout();
			this.groupBoxKommunikation.SuspendLayout();
			this.tableLayoutPanelKommunikation.SuspendLayout();
			this.groupBoxVerwendungszweck.SuspendLayout();
			this.groupBoxInternerKommentar.SuspendLayout();
			this.SuspendLayout();
			// 
			// Header
			// 
			this.Header.Description = "";
			this.Header.Dock = System.Windows.Forms.DockStyle.Top;
			this.Header.HelpText = "";
			this.Header.HelpUrl = null;
			this.Header.Location = new System.Drawing.Point(0, 0);
			this.Header.Margin = new System.Windows.Forms.Padding(0);
			this.Header.Name = "Header";
			this.Header.Size = new System.Drawing.Size(644, 50);
			this.Header.TabIndex = 0;
			this.Header.Text = "cylatroDialogHeader1";
			// 
			// DialogFooterItem
			// 
			this.DialogFooterItem.BackColor = System.Drawing.SystemColors.Control;
			this.DialogFooterItem.Buttons.Add((privaNix.cylatroFooterItem)(resources.GetObject("resource.Buttons")));
			this.DialogFooterItem.Buttons.Add((privaNix.cylatroFooterItem)(resources.GetObject("resource.Buttons1")));
			this.DialogFooterItem.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.DialogFooterItem.Location = new System.Drawing.Point(0, 497);
			this.DialogFooterItem.Name = "DialogFooterItem";
			this.DialogFooterItem.Size = new System.Drawing.Size(644, 42);
			this.DialogFooterItem.TabIndex = 2;
			this.DialogFooterItem.Text = "cylatroDialogFooter1";
			// 
			// tableLayoutPanelEmpfaengerKonto
			// 
			this.tableLayoutPanelEmpfaengerKonto.AutoSize = true;
			this.tableLayoutPanelEmpfaengerKonto.ColumnCount = 2;
			this.tableLayoutPanelEmpfaengerKonto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelEmpfaengerKonto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelEmpfaengerKonto.Controls.Add(this.groupBoxKonto, 0, 0);
			this.tableLayoutPanelEmpfaengerKonto.Controls.Add(this.groupBoxBankverbindung, 1, 0);
			this.tableLayoutPanelEmpfaengerKonto.Controls.Add(this.groupBoxKommunikation, 0, 1);
			this.tableLayoutPanelEmpfaengerKonto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelEmpfaengerKonto.Location = new System.Drawing.Point(0, 50);
			this.tableLayoutPanelEmpfaengerKonto.Name = "tableLayoutPanelEmpfaengerKonto";
			this.tableLayoutPanelEmpfaengerKonto.RowCount = 2;
			this.tableLayoutPanelEmpfaengerKonto.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelEmpfaengerKonto.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelEmpfaengerKonto.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelEmpfaengerKonto.Size = new System.Drawing.Size(644, 447);
			this.tableLayoutPanelEmpfaengerKonto.TabIndex = 1;
			// 
			// groupBoxKonto
			// 
			this.groupBoxKonto.AutoSize = true;
			this.groupBoxKonto.Controls.Add(this.tableLayoutPanelKonto);
			this.groupBoxKonto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxKonto.Location = new System.Drawing.Point(3, 3);
			this.groupBoxKonto.Name = "groupBoxKonto";
			this.groupBoxKonto.Size = new System.Drawing.Size(316, 132);
			this.groupBoxKonto.TabIndex = 0;
			this.groupBoxKonto.TabStop = false;
			this.groupBoxKonto.Text = "Konto";
			// 
			// tableLayoutPanelKonto
			// 
			this.tableLayoutPanelKonto.AutoSize = true;
			this.tableLayoutPanelKonto.ColumnCount = 2;
			this.tableLayoutPanelKonto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelKonto.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelKonto.Controls.Add(this.labelKonto, 0, 0);
			this.tableLayoutPanelKonto.Controls.Add(this.labelBetrag, 0, 1);
			this.tableLayoutPanelKonto.Controls.Add(this.textBoxBetrag, 1, 1);
			this.tableLayoutPanelKonto.Controls.Add(this.comboBoxKonto, 1, 0);
			this.tableLayoutPanelKonto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelKonto.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanelKonto.Name = "tableLayoutPanelKonto";
			this.tableLayoutPanelKonto.Padding = new System.Windows.Forms.Padding(3);
			this.tableLayoutPanelKonto.RowCount = 3;
			this.tableLayoutPanelKonto.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelKonto.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelKonto.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelKonto.Size = new System.Drawing.Size(310, 113);
			this.tableLayoutPanelKonto.TabIndex = 0;
			// 
			// comboBoxKonto
			// 
			this.comboBoxKonto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxKonto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKonto.FormattingEnabled = true;
			this.comboBoxKonto.Location = new System.Drawing.Point(53, 6);
			this.comboBoxKonto.Name = "comboBoxKonto";
			this.comboBoxKonto.Size = new System.Drawing.Size(251, 21);
			this.comboBoxKonto.TabIndex = 1;
			// 
			// labelKonto
			// 
			this.labelKonto.AutoSize = true;
			this.labelKonto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelKonto.Location = new System.Drawing.Point(6, 3);
			this.labelKonto.Name = "labelKonto";
			this.labelKonto.Size = new System.Drawing.Size(41, 27);
			this.labelKonto.TabIndex = 0;
			this.labelKonto.Text = "Konto";
			this.labelKonto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelBetrag
			// 
			this.labelBetrag.AutoSize = true;
			this.labelBetrag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelBetrag.Location = new System.Drawing.Point(6, 30);
			this.labelBetrag.Name = "labelBetrag";
			this.labelBetrag.Size = new System.Drawing.Size(41, 26);
			this.labelBetrag.TabIndex = 2;
			this.labelBetrag.Text = "Betrag";
			this.labelBetrag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxBetrag
			// 
			this.textBoxBetrag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxBetrag.Location = new System.Drawing.Point(53, 33);
			this.textBoxBetrag.Name = "textBoxBetrag";
			this.textBoxBetrag.ReadOnly = true;
			this.textBoxBetrag.Size = new System.Drawing.Size(251, 20);
			this.textBoxBetrag.TabIndex = 3;
			// 
			// groupBoxBankverbindung
			// 
			this.groupBoxBankverbindung.AutoSize = true;
			this.groupBoxBankverbindung.Controls.Add(this.tableLayoutPanelBankverbindung);
			this.groupBoxBankverbindung.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxBankverbindung.Location = new System.Drawing.Point(325, 3);
			this.groupBoxBankverbindung.Name = "groupBoxBankverbindung";
			this.groupBoxBankverbindung.Size = new System.Drawing.Size(316, 132);
			this.groupBoxBankverbindung.TabIndex = 1;
			this.groupBoxBankverbindung.TabStop = false;
			this.groupBoxBankverbindung.Text = "Bankverbindung";
			// 
			// tableLayoutPanelBankverbindung
			// 
			this.tableLayoutPanelBankverbindung.AutoSize = true;
			this.tableLayoutPanelBankverbindung.ColumnCount = 3;
			this.tableLayoutPanelBankverbindung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelBankverbindung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelBankverbindung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelBankverbindung.Controls.Add(this.textBoxBankName, 1, 0);
			this.tableLayoutPanelBankverbindung.Controls.Add(this.textBoxIban, 1, 1);
			this.tableLayoutPanelBankverbindung.Controls.Add(this.textBoxBic, 1, 2);
			this.tableLayoutPanelBankverbindung.Controls.Add(this.labelBankName, 0, 0);
			this.tableLayoutPanelBankverbindung.Controls.Add(this.labelIban, 0, 1);
			this.tableLayoutPanelBankverbindung.Controls.Add(this.labelBic, 0, 2);
			this.tableLayoutPanelBankverbindung.Controls.Add(this.flowLayoutPanelSelectEmpfaengerKonto, 0, 3);
			this.tableLayoutPanelBankverbindung.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelBankverbindung.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanelBankverbindung.Name = "tableLayoutPanelBankverbindung";
			this.tableLayoutPanelBankverbindung.RowCount = 4;
			this.tableLayoutPanelBankverbindung.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBankverbindung.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBankverbindung.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBankverbindung.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBankverbindung.Size = new System.Drawing.Size(310, 113);
			this.tableLayoutPanelBankverbindung.TabIndex = 0;
			// 
			// textBoxBankName
			// 
			this.textBoxBankName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxBankName.Location = new System.Drawing.Point(55, 3);
			this.textBoxBankName.Name = "textBoxBankName";
			this.textBoxBankName.ReadOnly = true;
			this.textBoxBankName.Size = new System.Drawing.Size(252, 20);
			this.textBoxBankName.TabIndex = 1;
			// 
			// textBoxIban
			// 
			this.textBoxIban.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxIban.Location = new System.Drawing.Point(55, 29);
			this.textBoxIban.Name = "textBoxIban";
			this.textBoxIban.ReadOnly = true;
			this.textBoxIban.Size = new System.Drawing.Size(252, 20);
			this.textBoxIban.TabIndex = 3;
			this.textBoxIban.TextChanged += new System.EventHandler(this.OnIbanChanged);
			// 
			// textBoxBic
			// 
			this.textBoxBic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxBic.Location = new System.Drawing.Point(55, 55);
			this.textBoxBic.Name = "textBoxBic";
			this.textBoxBic.ReadOnly = true;
			this.textBoxBic.Size = new System.Drawing.Size(252, 20);
			this.textBoxBic.TabIndex = 5;
			this.textBoxBic.TextChanged += new System.EventHandler(this.OnBicChanged);
			// 
			// labelBankName
			// 
			this.labelBankName.AutoSize = true;
			this.labelBankName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelBankName.Location = new System.Drawing.Point(3, 0);
			this.labelBankName.Name = "labelBankName";
			this.labelBankName.Size = new System.Drawing.Size(46, 26);
			this.labelBankName.TabIndex = 0;
			this.labelBankName.Text = "Bank";
			this.labelBankName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelIban
			// 
			this.labelIban.AutoSize = true;
			this.labelIban.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelIban.Location = new System.Drawing.Point(3, 26);
			this.labelIban.Name = "labelIban";
			this.labelIban.Size = new System.Drawing.Size(46, 26);
			this.labelIban.TabIndex = 2;
			this.labelIban.Text = "IBAN";
			this.labelIban.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelBic
			// 
			this.labelBic.AutoSize = true;
			this.labelBic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelBic.Location = new System.Drawing.Point(3, 52);
			this.labelBic.Name = "labelBic";
			this.labelBic.Size = new System.Drawing.Size(46, 26);
			this.labelBic.TabIndex = 4;
			this.labelBic.Text = "BIC (SWIFT)";
			this.labelBic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// flowLayoutPanelSelectEmpfaengerKonto
			// 
			this.flowLayoutPanelSelectEmpfaengerKonto.AutoSize = true;
			this.tableLayoutPanelBankverbindung.SetColumnSpan(this.flowLayoutPanelSelectEmpfaengerKonto, 3);
			this.flowLayoutPanelSelectEmpfaengerKonto.Controls.Add(this.btnKontoAuswaehlen);
			this.flowLayoutPanelSelectEmpfaengerKonto.Controls.Add(this.buttonEmpfaengerKontoBearbeiten);
			this.flowLayoutPanelSelectEmpfaengerKonto.Controls.Add(this.buttonAnlegen);
			this.flowLayoutPanelSelectEmpfaengerKonto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanelSelectEmpfaengerKonto.Location = new System.Drawing.Point(3, 81);
			this.flowLayoutPanelSelectEmpfaengerKonto.Name = "flowLayoutPanelSelectEmpfaengerKonto";
			this.flowLayoutPanelSelectEmpfaengerKonto.Size = new System.Drawing.Size(304, 29);
			this.flowLayoutPanelSelectEmpfaengerKonto.TabIndex = 6;
			// 
			// btnKontoAuswaehlen
			// 
			this.btnKontoAuswaehlen.AutoSize = true;
			this.btnKontoAuswaehlen.Location = new System.Drawing.Point(3, 3);
			this.btnKontoAuswaehlen.Name = "btnKontoAuswaehlen";
			this.btnKontoAuswaehlen.Size = new System.Drawing.Size(99, 23);
			this.btnKontoAuswaehlen.TabIndex = 0;
			this.btnKontoAuswaehlen.Text = "Konto auswählen";
			this.btnKontoAuswaehlen.UseVisualStyleBackColor = true;
			// 
			// buttonEmpfaengerKontoBearbeiten
			// 
			this.buttonEmpfaengerKontoBearbeiten.AutoSize = true;
			this.buttonEmpfaengerKontoBearbeiten.Location = new System.Drawing.Point(108, 3);
			this.buttonEmpfaengerKontoBearbeiten.Name = "buttonEmpfaengerKontoBearbeiten";
			this.buttonEmpfaengerKontoBearbeiten.Size = new System.Drawing.Size(98, 23);
			this.buttonEmpfaengerKontoBearbeiten.TabIndex = 1;
			this.buttonEmpfaengerKontoBearbeiten.Text = "Konto bearbeiten";
			this.buttonEmpfaengerKontoBearbeiten.UseVisualStyleBackColor = true;
			// 
			// buttonAnlegen
			// 
			this.buttonAnlegen.AutoSize = true;
			this.buttonAnlegen.Location = new System.Drawing.Point(212, 3);
			this.buttonAnlegen.Name = "buttonAnlegen";
			this.buttonAnlegen.Size = new System.Drawing.Size(86, 23);
			this.buttonAnlegen.TabIndex = 2;
			this.buttonAnlegen.Text = "Konto anlegen";
			this.buttonAnlegen.UseVisualStyleBackColor = true;
			// 
			// groupBoxKommunikation
			// 
			this.groupBoxKommunikation.AutoSize = true;
			this.tableLayoutPanelEmpfaengerKonto.SetColumnSpan(this.groupBoxKommunikation, 2);
			this.groupBoxKommunikation.Controls.Add(this.tableLayoutPanelKommunikation);
			this.groupBoxKommunikation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxKommunikation.Location = new System.Drawing.Point(3, 141);
			this.groupBoxKommunikation.Name = "groupBoxKommunikation";
			this.groupBoxKommunikation.Size = new System.Drawing.Size(638, 303);
			this.groupBoxKommunikation.TabIndex = 2;
			this.groupBoxKommunikation.TabStop = false;
			this.groupBoxKommunikation.Text = "Kommunikation";
			// 
			// tableLayoutPanelKommunikation
			// 
			this.tableLayoutPanelKommunikation.AutoSize = true;
			this.tableLayoutPanelKommunikation.ColumnCount = 1;
			this.tableLayoutPanelKommunikation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelKommunikation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelKommunikation.Controls.Add(this.groupBoxVerwendungszweck, 0, 0);
			this.tableLayoutPanelKommunikation.Controls.Add(this.groupBoxInternerKommentar, 0, 1);
			this.tableLayoutPanelKommunikation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelKommunikation.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanelKommunikation.Name = "tableLayoutPanelKommunikation";
			this.tableLayoutPanelKommunikation.RowCount = 2;
			this.tableLayoutPanelKommunikation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelKommunikation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelKommunikation.Size = new System.Drawing.Size(632, 284);
			this.tableLayoutPanelKommunikation.TabIndex = 0;
			// 
			// groupBoxVerwendungszweck
			// 
			this.groupBoxVerwendungszweck.AutoSize = true;
			this.groupBoxVerwendungszweck.Controls.Add(this.textBoxVerwendungszweck);
			this.groupBoxVerwendungszweck.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxVerwendungszweck.Location = new System.Drawing.Point(3, 3);
			this.groupBoxVerwendungszweck.Name = "groupBoxVerwendungszweck";
			this.groupBoxVerwendungszweck.Size = new System.Drawing.Size(626, 136);
			this.groupBoxVerwendungszweck.TabIndex = 0;
			this.groupBoxVerwendungszweck.TabStop = false;
			this.groupBoxVerwendungszweck.Text = "Verwendungszweck";
			// 
			// textBoxVerwendungszweck
			// 
			this.textBoxVerwendungszweck.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxVerwendungszweck.Location = new System.Drawing.Point(3, 16);
			this.textBoxVerwendungszweck.Multiline = true;
			this.textBoxVerwendungszweck.Name = "textBoxVerwendungszweck";
			this.textBoxVerwendungszweck.Size = new System.Drawing.Size(620, 117);
			this.textBoxVerwendungszweck.TabIndex = 0;
			// 
			// groupBoxInternerKommentar
			// 
			this.groupBoxInternerKommentar.AutoSize = true;
			this.groupBoxInternerKommentar.Controls.Add(this.textBoxInternerKommentar);
			this.groupBoxInternerKommentar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxInternerKommentar.Location = new System.Drawing.Point(3, 145);
			this.groupBoxInternerKommentar.Name = "groupBoxInternerKommentar";
			this.groupBoxInternerKommentar.Size = new System.Drawing.Size(626, 136);
			this.groupBoxInternerKommentar.TabIndex = 1;
			this.groupBoxInternerKommentar.TabStop = false;
			this.groupBoxInternerKommentar.Text = "Interner Kommentar";
			// 
			// textBoxInternerKommentar
			// 
			this.textBoxInternerKommentar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxInternerKommentar.Location = new System.Drawing.Point(3, 16);
			this.textBoxInternerKommentar.Multiline = true;
			this.textBoxInternerKommentar.Name = "textBoxInternerKommentar";
			this.textBoxInternerKommentar.Size = new System.Drawing.Size(620, 117);
			this.textBoxInternerKommentar.TabIndex = 0;
			// 
			// EingangsrechnungAusgangszahlungForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(644, 539);
			this.Controls.Add(this.tableLayoutPanelEmpfaengerKonto);
			this.Controls.Add(this.DialogFooterItem);
			this.Controls.Add(this.Header);
			this.Name = "EingangsrechnungAusgangszahlungForm";
			this.Text = "Neue Zahlung erstellen";
			this.tableLayoutPanelEmpfaengerKonto.ResumeLayout(false);
			this.tableLayoutPanelEmpfaengerKonto.PerformLayout();
			this.groupBoxKonto.ResumeLayout(false);
			this.groupBoxKonto.PerformLayout();
			this.tableLayoutPanelKonto.ResumeLayout(false);
			this.tableLayoutPanelKonto.PerformLayout();
			this.groupBoxBankverbindung.ResumeLayout(false);
			this.groupBoxBankverbindung.PerformLayout();
			this.tableLayoutPanelBankverbindung.ResumeLayout(false);
			this.tableLayoutPanelBankverbindung.PerformLayout();
			this.flowLayoutPanelSelectEmpfaengerKonto.ResumeLayout(false);
			this.flowLayoutPanelSelectEmpfaengerKonto.PerformLayout();
			this.groupBoxKommunikation.ResumeLayout(false);
			this.groupBoxKommunikation.PerformLayout();
			this.tableLayoutPanelKommunikation.ResumeLayout(false);
			this.tableLayoutPanelKommunikation.PerformLayout();
			this.groupBoxVerwendungszweck.ResumeLayout(false);
			this.groupBoxVerwendungszweck.PerformLayout();
			this.groupBoxInternerKommentar.ResumeLayout(false);
			this.groupBoxInternerKommentar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
