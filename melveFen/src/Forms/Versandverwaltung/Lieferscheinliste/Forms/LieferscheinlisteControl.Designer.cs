namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms;

public partial class LieferscheinlisteControl : global::privaNix.cylatroUserControl, global::CYLATRO.Wawi.Contracts.ILocalizable
{
	private void InitializeComponent()
	{
		components = new global::System.ComponentModel.Container();
		flpButtons = new global::System.Windows.Forms.FlowLayoutPanel();
		btnLieferscheinBearbeiten = new global::System.Windows.Forms.Button();
		ctrlAusgabe = new global::melveFen.Forms.Ausgabe.Controls.AusgabeControl();
		btnLieferscheinLoeschen = new global::System.Windows.Forms.Button();
		btnLieferschein = new global::privaNix.SplitButton(components);
		cmsLieferscheinExport = new global::System.Windows.Forms.ContextMenuStrip(components);
		tsmiVersanddatenexport = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiVersanddatenstornieren = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiVersanddatenNachdruck = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiuVersandstatusSenden = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiVersandmailSenden = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiVersandmailSendenErzwingen = new global::System.Windows.Forms.ToolStripMenuItem();
		btnLieferscheinVersanddatenImportieren = new global::System.Windows.Forms.Button();
		btnAuftragBearbeiten = new global::System.Windows.Forms.Button();
		btnRechnungErstellen = new global::privaNix.SplitButton(components);
		cmsRechnung = new global::System.Windows.Forms.ContextMenuStrip(components);
		tsmiRechnungErstellenEinzel = new global::System.Windows.Forms.ToolStripMenuItem();
		cmsRechnungEinzeln = new global::System.Windows.Forms.ContextMenuStrip(components);
		tsmiEinzelOhneAusgabe = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiEinzelMitAusgabe = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiEinzelBearbeiten = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiRechnungErstellenEinzelGelieferteMenge = new global::System.Windows.Forms.ToolStripMenuItem();
		cmsRechnungEinzelnGeliefert = new global::System.Windows.Forms.ContextMenuStrip(components);
		tsmiEinzelGeliefertOhneAusgabe = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiEinzelGeliefertMitAusgabe = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiEinzelGeliefertBearbeiten = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiRechnungErstellen = new global::System.Windows.Forms.ToolStripMenuItem();
		btnGutscheinAusgeben = new global::System.Windows.Forms.Button();
		btnWorkflow = new global::talteNor.WorkflowSplitButtonLieferschein(components);
		cmsWorkflow = new global::System.Windows.Forms.ContextMenuStrip(components);
		btnPaketWorkflow = new global::talteNor.WorkflowSplitButtonPaket(components);
		cmsPaketWorkflow = new global::System.Windows.Forms.ContextMenuStrip(components);
		lvLieferscheine = new global::CYLATRO.Common.Forms.ListView.DataListView();
		cmsLieferscheine = new global::System.Windows.Forms.ContextMenuStrip(components);
		tsmiLieferscheineBearbeiten = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiLieferscheineLoeschen = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiLieferscheineVersanddatenExportieren = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiLieferscheineVersanddatenStornieren = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiLieferscheineVersanddatenNachdruck = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiLieferscheineVersanddatenImportieren = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiLieferscheineAuftragBearbeiten = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiKundeOeffnen = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiLieferadresseKopieren = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiDraderioActions = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiDraderioDetailedInformation = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiGutscheineAusgeben = new global::System.Windows.Forms.ToolStripMenuItem();
		tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
		ctrlFilter = new global::melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms.FilterControl();
		lblStatus = new global::System.Windows.Forms.Label();
		cmsPositionen = new global::System.Windows.Forms.ContextMenuStrip(components);
		tsmiPositionenBearbeiten = new global::System.Windows.Forms.ToolStripMenuItem();
		cmsPakete = new global::System.Windows.Forms.ContextMenuStrip(components);
		tsmiPaketeOnlineAufrufen = new global::System.Windows.Forms.ToolStripMenuItem();
		meldungenAnzeigenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
		paketStornierenToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiPaketExport = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiPaketeNachdruck = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiAllShippingLabels = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiShippingLabel = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiWarenpost = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiWarenpostInternational = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiReturnLabel = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiExportLabel = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiAuftragsbeleg = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiCodDocumentLabel = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiEnclosedReturnLabel = new global::System.Windows.Forms.ToolStripMenuItem();
		toolStripSeparatorCmsPakete = new global::System.Windows.Forms.ToolStripSeparator();
		tsmiRegsiterTrackingPackage = new global::System.Windows.Forms.ToolStripMenuItem();
		toolStripSeparatorWorkflowPakete = new global::System.Windows.Forms.ToolStripSeparator();
		tsmiPaketWorkflow = new global::talteNor.WorkflowToolStripMenuItemPaket(components);
		tlpMeldungen = new global::System.Windows.Forms.TableLayoutPanel();
		lvPaketMeldungen = new global::CYLATRO.Common.Forms.ListView.DataListView();
		cmsMeldungen = new global::System.Windows.Forms.ContextMenuStrip(components);
		tsmiCopyMessageToClipboard = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiBuyPrimeLabel = new global::System.Windows.Forms.ToolStripMenuItem();
		tlpMeldungenActions = new global::System.Windows.Forms.TableLayoutPanel();
		btnCopyMessageToCLipboard = new global::System.Windows.Forms.Button();
		btnBuyPrimeLabel = new global::System.Windows.Forms.Button();
		gbMeldungen = new global::System.Windows.Forms.GroupBox();
		scMain = new global::System.Windows.Forms.SplitContainer();
		scDetails = new global::System.Windows.Forms.SplitContainer();
		tabControlPositionen = new global::System.Windows.Forms.TabControl();
		tabPagePositionen = new global::System.Windows.Forms.TabPage();
		panelBottomLeft = new global::System.Windows.Forms.Panel();
		gbPositionen = new global::System.Windows.Forms.GroupBox();
		lvPositionen = new global::CYLATRO.Common.Forms.ListView.DataTreeView();
		tabPageCustomerSql = new global::System.Windows.Forms.TabPage();
		elementHostCustomerSql = new global::System.Windows.Forms.Integration.ElementHost();
		elementHost1 = new global::System.Windows.Forms.Integration.ElementHost();
		panelBottomRight = new global::System.Windows.Forms.Panel();
		gbPakete = new global::System.Windows.Forms.GroupBox();
		tlpPakete = new global::System.Windows.Forms.TableLayoutPanel();
		lvPakete = new global::CYLATRO.Common.Forms.ListView.DataListView();
		btnPaketOnlineAufrufen = new global::System.Windows.Forms.Button();
		btnPaketHinzufuegen = new global::System.Windows.Forms.Button();
		btnPaketEntfernen = new global::System.Windows.Forms.Button();
		btnPaketVersanddaten = new global::privaNix.SplitButton(components);
		cmsPaketVersanddaten = new global::System.Windows.Forms.ContextMenuStrip(components);
		tsmiPaketVersanddatenStornieren = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiPaketVersanddatenExport = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiPaketVersanddatenNachdruck = new global::System.Windows.Forms.ToolStripMenuItem();
		tsmiPaketVersanddatenRegsiterTrackingPackage = new global::System.Windows.Forms.ToolStripMenuItem();
		btnPaketMeldungenAnzeigen = new global::System.Windows.Forms.Button();
		tsmiLieferscheineVersanddatenNachdruckAll = new global::System.Windows.Forms.ToolStripMenuItem();
		flpButtons.SuspendLayout();
		cmsLieferscheinExport.SuspendLayout();
		cmsRechnung.SuspendLayout();
		cmsRechnungEinzeln.SuspendLayout();
		cmsRechnungEinzelnGeliefert.SuspendLayout();
		cmsLieferscheine.SuspendLayout();
		tableLayoutPanel1.SuspendLayout();
		cmsPositionen.SuspendLayout();
		cmsPakete.SuspendLayout();
		tlpMeldungen.SuspendLayout();
		cmsMeldungen.SuspendLayout();
		tlpMeldungenActions.SuspendLayout();
		gbMeldungen.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)scMain).BeginInit();
		scMain.Panel1.SuspendLayout();
		scMain.Panel2.SuspendLayout();
		scMain.SuspendLayout();
		((global::System.ComponentModel.ISupportInitialize)scDetails).BeginInit();
		scDetails.Panel1.SuspendLayout();
		scDetails.Panel2.SuspendLayout();
		scDetails.SuspendLayout();
		tabControlPositionen.SuspendLayout();
		tabPagePositionen.SuspendLayout();
		panelBottomLeft.SuspendLayout();
		gbPositionen.SuspendLayout();
		tabPageCustomerSql.SuspendLayout();
		panelBottomRight.SuspendLayout();
		gbPakete.SuspendLayout();
		tlpPakete.SuspendLayout();
		cmsPaketVersanddaten.SuspendLayout();
		SuspendLayout();
		// 
		// flpButtons
		// 
		flpButtons.AutoSize = true;
		flpButtons.Controls.Add(btnLieferscheinBearbeiten);
		flpButtons.Controls.Add(ctrlAusgabe);
		flpButtons.Controls.Add(btnLieferscheinLoeschen);
		flpButtons.Controls.Add(btnLieferschein);
		flpButtons.Controls.Add(btnLieferscheinVersanddatenImportieren);
		flpButtons.Controls.Add(btnAuftragBearbeiten);
		flpButtons.Controls.Add(btnRechnungErstellen);
		flpButtons.Controls.Add(btnGutscheinAusgeben);
		flpButtons.Controls.Add(btnWorkflow);
		flpButtons.Dock = global::System.Windows.Forms.DockStyle.Fill;
		flpButtons.Location = new global::System.Drawing.Point(0, 339);
		flpButtons.Margin = new global::System.Windows.Forms.Padding(0);
		flpButtons.Name = "flpButtons";
		flpButtons.Size = new global::System.Drawing.Size(1564, 38);
		flpButtons.TabIndex = 2;
		// 
		// btnLieferscheinBearbeiten
		// 
		btnLieferscheinBearbeiten.AutoSize = true;
		btnLieferscheinBearbeiten.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnLieferscheinBearbeiten.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnLieferscheinBearbeiten.Location = new global::System.Drawing.Point(4, 4);
		btnLieferscheinBearbeiten.Margin = new global::System.Windows.Forms.Padding(4);
		btnLieferscheinBearbeiten.Name = "btnLieferscheinBearbeiten";
		btnLieferscheinBearbeiten.Size = new global::System.Drawing.Size(87, 30);
		btnLieferscheinBearbeiten.TabIndex = 0;
		btnLieferscheinBearbeiten.Text = "&Bearbeiten";
		btnLieferscheinBearbeiten.UseVisualStyleBackColor = true;
		// 
		// ctrlAusgabe
		// 
		ctrlAusgabe.AutoSize = true;
		ctrlAusgabe.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		ctrlAusgabe.DataSource = null;
		ctrlAusgabe.Dock = global::System.Windows.Forms.DockStyle.Fill;
		ctrlAusgabe.Location = new global::System.Drawing.Point(99, 4);
		ctrlAusgabe.Margin = new global::System.Windows.Forms.Padding(4);
		ctrlAusgabe.Name = "ctrlAusgabe";
		ctrlAusgabe.Size = new global::System.Drawing.Size(110, 30);
		ctrlAusgabe.TabIndex = 1;
		ctrlAusgabe.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// btnLieferscheinLoeschen
		// 
		btnLieferscheinLoeschen.AutoSize = true;
		btnLieferscheinLoeschen.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnLieferscheinLoeschen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnLieferscheinLoeschen.Location = new global::System.Drawing.Point(217, 4);
		btnLieferscheinLoeschen.Margin = new global::System.Windows.Forms.Padding(4);
		btnLieferscheinLoeschen.Name = "btnLieferscheinLoeschen";
		btnLieferscheinLoeschen.Size = new global::System.Drawing.Size(72, 30);
		btnLieferscheinLoeschen.TabIndex = 2;
		btnLieferscheinLoeschen.Text = "&Löschen";
		btnLieferscheinLoeschen.UseVisualStyleBackColor = true;
		// 
		// btnLieferschein
		// 
		btnLieferschein.AutoSize = true;
		btnLieferschein.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnLieferschein.ContextMenuStrip = cmsLieferscheinExport;
		btnLieferschein.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnLieferschein.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
		btnLieferschein.ImageKey = "SplitButtonImage.gif";
		btnLieferschein.Location = new global::System.Drawing.Point(297, 4);
		btnLieferschein.Margin = new global::System.Windows.Forms.Padding(4);
		btnLieferschein.Name = "btnLieferschein";
		btnLieferschein.Size = new global::System.Drawing.Size(133, 30);
		btnLieferschein.SplitMenuStrip = cmsLieferscheinExport;
		btnLieferschein.TabIndex = 8;
		btnLieferschein.Text = "Versanddaten";
		btnLieferschein.UseVisualStyleBackColor = true;
		// 
		// cmsLieferscheinExport
		// 
		cmsLieferscheinExport.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]{
			tsmiVersanddatenexport,
			tsmiVersanddatenstornieren,
			tsmiVersanddatenNachdruck,
			tsmiuVersandstatusSenden,
			tsmiVersandmailSenden,
			tsmiVersandmailSendenErzwingen
		});
		cmsLieferscheinExport.Name = "cmsLieferscheinExport";
		cmsLieferscheinExport.Size = new global::System.Drawing.Size(479, 148);
		cmsLieferscheinExport.Opening += cmsLieferscheinExport_Opening;
		// 
		// tsmiVersanddatenexport
		// 
		tsmiVersanddatenexport.Name = "tsmiVersanddatenexport";
		tsmiVersanddatenexport.Size = new global::System.Drawing.Size(478, 24);
		tsmiVersanddatenexport.Text = "Versanddaten &exportieren";
		tsmiVersanddatenexport.Click += LieferscheinVersanddatenExportierenToolStripMenuItem_Click;
		// 
		// tsmiVersanddatenstornieren
		// 
		tsmiVersanddatenstornieren.Name = "tsmiVersanddatenstornieren";
		tsmiVersanddatenstornieren.Size = new global::System.Drawing.Size(478, 24);
		tsmiVersanddatenstornieren.Text = "Versanddaten &stornieren";
		// 
		// tsmiVersanddatenNachdruck
		// 
		tsmiVersanddatenNachdruck.Name = "tsmiVersanddatenNachdruck";
		tsmiVersanddatenNachdruck.Size = new global::System.Drawing.Size(478, 24);
		tsmiVersanddatenNachdruck.Text = "Versanddaten &nachdrucken";
		// 
		// tsmiuVersandstatusSenden
		// 
		tsmiuVersandstatusSenden.Name = "tsmiuVersandstatusSenden";
		tsmiuVersandstatusSenden.Size = new global::System.Drawing.Size(478, 24);
		tsmiuVersandstatusSenden.Text = "Versand&status an Shop/eBay/Amazon senden";
		// 
		// tsmiVersandmailSenden
		// 
		tsmiVersandmailSenden.Name = "tsmiVersandmailSenden";
		tsmiVersandmailSenden.Size = new global::System.Drawing.Size(478, 24);
		tsmiVersandmailSenden.Text = "Versand&mail an Kunden senden (abhängig von Versandart)";
		// 
		// tsmiVersandmailSendenErzwingen
		// 
		tsmiVersandmailSendenErzwingen.Name = "tsmiVersandmailSendenErzwingen";
		tsmiVersandmailSendenErzwingen.Size = new global::System.Drawing.Size(478, 24);
		tsmiVersandmailSendenErzwingen.Text = "Versandmail an &Kunden senden (unanhängig von Versandart)";
		// 
		// btnLieferscheinVersanddatenImportieren
		// 
		btnLieferscheinVersanddatenImportieren.AutoSize = true;
		btnLieferscheinVersanddatenImportieren.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnLieferscheinVersanddatenImportieren.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnLieferscheinVersanddatenImportieren.Location = new global::System.Drawing.Point(438, 4);
		btnLieferscheinVersanddatenImportieren.Margin = new global::System.Windows.Forms.Padding(4);
		btnLieferscheinVersanddatenImportieren.Name = "btnLieferscheinVersanddatenImportieren";
		btnLieferscheinVersanddatenImportieren.Size = new global::System.Drawing.Size(182, 30);
		btnLieferscheinVersanddatenImportieren.TabIndex = 6;
		btnLieferscheinVersanddatenImportieren.Text = "Versanddaten &importieren";
		btnLieferscheinVersanddatenImportieren.UseVisualStyleBackColor = true;
		// 
		// btnAuftragBearbeiten
		// 
		btnAuftragBearbeiten.AutoSize = true;
		btnAuftragBearbeiten.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnAuftragBearbeiten.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnAuftragBearbeiten.Location = new global::System.Drawing.Point(628, 4);
		btnAuftragBearbeiten.Margin = new global::System.Windows.Forms.Padding(4);
		btnAuftragBearbeiten.Name = "btnAuftragBearbeiten";
		btnAuftragBearbeiten.Size = new global::System.Drawing.Size(76, 30);
		btnAuftragBearbeiten.TabIndex = 7;
		btnAuftragBearbeiten.Text = "A&uftrag...";
		btnAuftragBearbeiten.UseVisualStyleBackColor = true;
		// 
		// btnRechnungErstellen
		// 
		btnRechnungErstellen.AutoSize = true;
		btnRechnungErstellen.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnRechnungErstellen.ContextMenuStrip = cmsRechnung;
		btnRechnungErstellen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnRechnungErstellen.Location = new global::System.Drawing.Point(712, 4);
		btnRechnungErstellen.Margin = new global::System.Windows.Forms.Padding(4);
		btnRechnungErstellen.Name = "btnRechnungErstellen";
		btnRechnungErstellen.Size = new global::System.Drawing.Size(167, 30);
		btnRechnungErstellen.SplitMenuStrip = cmsRechnung;
		btnRechnungErstellen.TabIndex = 10;
		btnRechnungErstellen.Text = "Rechnung erstellen";
		btnRechnungErstellen.UseVisualStyleBackColor = true;
		// 
		// cmsRechnung
		// 
		cmsRechnung.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
		{
			tsmiRechnungErstellenEinzel,
			tsmiRechnungErstellenEinzelGelieferteMenge
		});
		cmsRechnung.Name = "cmsRechnung";
		cmsRechnung.OwnerItem = tsmiRechnungErstellen;
		cmsRechnung.Size = new global::System.Drawing.Size(426, 52);
		// 
		// tsmiRechnungErstellenEinzel
		// 
		tsmiRechnungErstellenEinzel.DropDown = cmsRechnungEinzeln;
		tsmiRechnungErstellenEinzel.Name = "tsmiRechnungErstellenEinzel";
		tsmiRechnungErstellenEinzel.Size = new global::System.Drawing.Size(425, 24);
		tsmiRechnungErstellenEinzel.Text = "Rechnung erstellen (einzeln)";
		// 
		// cmsRechnungEinzeln
		// 
		cmsRechnungEinzeln.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]{
			tsmiEinzelOhneAusgabe,
			tsmiEinzelMitAusgabe,
			tsmiEinzelBearbeiten
		});
		cmsRechnungEinzeln.Name = "cmsRechnungEinzeln";
		cmsRechnungEinzeln.OwnerItem = tsmiRechnungErstellenEinzel;
		cmsRechnungEinzeln.Size = new global::System.Drawing.Size(215, 76);
		// 
		// tsmiEinzelOhneAusgabe
		// 
		tsmiEinzelOhneAusgabe.Name = "tsmiEinzelOhneAusgabe";
		tsmiEinzelOhneAusgabe.Size = new global::System.Drawing.Size(214, 24);
		tsmiEinzelOhneAusgabe.Text = "Ohne Ausgabe";
		// 
		// tsmiEinzelMitAusgabe
		// 
		tsmiEinzelMitAusgabe.Name = "tsmiEinzelMitAusgabe";
		tsmiEinzelMitAusgabe.Size = new global::System.Drawing.Size(214, 24);
		tsmiEinzelMitAusgabe.Text = "Mit Ausgabe";
		// 
		// tsmiEinzelBearbeiten
		// 
		tsmiEinzelBearbeiten.Name = "tsmiEinzelBearbeiten";
		tsmiEinzelBearbeiten.Size = new global::System.Drawing.Size(214, 24);
		tsmiEinzelBearbeiten.Text = "Bearbeiten (Entwurf)";
		// 
		// tsmiRechnungErstellenEinzelGelieferteMenge
		// 
		tsmiRechnungErstellenEinzelGelieferteMenge.DropDown = cmsRechnungEinzelnGeliefert;
		tsmiRechnungErstellenEinzelGelieferteMenge.Name = "tsmiRechnungErstellenEinzelGelieferteMenge";
		tsmiRechnungErstellenEinzelGelieferteMenge.Size = new global::System.Drawing.Size(425, 24);
		tsmiRechnungErstellenEinzelGelieferteMenge.Text = "Rechnung erstellen (einzeln - nur gelieferte Mengen)";
		// 
		// cmsRechnungEinzelnGeliefert
		// 
		cmsRechnungEinzelnGeliefert.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]{
			tsmiEinzelGeliefertOhneAusgabe,
			tsmiEinzelGeliefertMitAusgabe,
			tsmiEinzelGeliefertBearbeiten
		});
		cmsRechnungEinzelnGeliefert.Name = "cmsRechnungEinzelnGeliefert";
		cmsRechnungEinzelnGeliefert.OwnerItem = tsmiRechnungErstellenEinzelGelieferteMenge;
		cmsRechnungEinzelnGeliefert.Size = new global::System.Drawing.Size(215, 76);
		// 
		// tsmiEinzelGeliefertOhneAusgabe
		// 
		tsmiEinzelGeliefertOhneAusgabe.Name = "tsmiEinzelGeliefertOhneAusgabe";
		tsmiEinzelGeliefertOhneAusgabe.Size = new global::System.Drawing.Size(214, 24);
		tsmiEinzelGeliefertOhneAusgabe.Text = "Ohne Ausgabe";
		// 
		// tsmiEinzelGeliefertMitAusgabe
		// 
		tsmiEinzelGeliefertMitAusgabe.Name = "tsmiEinzelGeliefertMitAusgabe";
		tsmiEinzelGeliefertMitAusgabe.Size = new global::System.Drawing.Size(214, 24);
		tsmiEinzelGeliefertMitAusgabe.Text = "Mit Ausgabe";
		// 
		// tsmiEinzelGeliefertBearbeiten
		// 
		tsmiEinzelGeliefertBearbeiten.Name = "tsmiEinzelGeliefertBearbeiten";
		tsmiEinzelGeliefertBearbeiten.Size = new global::System.Drawing.Size(214, 24);
		tsmiEinzelGeliefertBearbeiten.Text = "Bearbeiten (Entwurf)";
		// 
		// tsmiRechnungErstellen
		// 
		tsmiRechnungErstellen.DropDown = cmsRechnung;
		tsmiRechnungErstellen.Name = "tsmiRechnungErstellen";
		tsmiRechnungErstellen.Size = new global::System.Drawing.Size(354, 24);
		tsmiRechnungErstellen.Text = "Rechnung erstellen";
		// 
		// btnGutscheinAusgeben
		// 
		btnGutscheinAusgeben.AutoSize = true;
		btnGutscheinAusgeben.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnGutscheinAusgeben.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnGutscheinAusgeben.Location = new global::System.Drawing.Point(887, 4);
		btnGutscheinAusgeben.Margin = new global::System.Windows.Forms.Padding(4);
		btnGutscheinAusgeben.Name = "btnGutscheinAusgeben";
		btnGutscheinAusgeben.Size = new global::System.Drawing.Size(202, 30);
		btnGutscheinAusgeben.TabIndex = 11;
		btnGutscheinAusgeben.Text = "Gutscheine erneut ausgeben";
		btnGutscheinAusgeben.UseVisualStyleBackColor = true;
		// 
		// btnWorkflow
		// 
		btnWorkflow.AutoSize = true;
		btnWorkflow.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnWorkflow.ContextMenuStrip = cmsWorkflow;
		btnWorkflow.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnWorkflow.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
		btnWorkflow.ImageKey = "SplitButtonImage.gif";
		btnWorkflow.Location = new global::System.Drawing.Point(1097, 4);
		btnWorkflow.Margin = new global::System.Windows.Forms.Padding(4);
		btnWorkflow.Name = "btnWorkflow";
		btnWorkflow.Size = new global::System.Drawing.Size(218, 30);
		btnWorkflow.SplitMenuStrip = cmsWorkflow;
		btnWorkflow.TabIndex = 12;
		btnWorkflow.Text = "Workflow-Ereignis auslösen";
		btnWorkflow.UseVisualStyleBackColor = true;
		// 
		// cmsWorkflow
		// 
		cmsWorkflow.Name = "cmsWorkflow";
		cmsWorkflow.Size = new global::System.Drawing.Size(61, 4);
		// 
		// btnPaketWorkflow
		// 
		btnPaketWorkflow.AutoSize = true;
		btnPaketWorkflow.ContextMenuStrip = cmsPaketWorkflow;
		btnPaketWorkflow.Enabled = false;
		btnPaketWorkflow.ImageKey = "SplitButtonImage.gif";
		btnPaketWorkflow.Location = new global::System.Drawing.Point(844, 315);
		btnPaketWorkflow.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
		btnPaketWorkflow.Name = "btnPaketWorkflow";
		btnPaketWorkflow.Size = new global::System.Drawing.Size(338, 37);
		btnPaketWorkflow.SplitMenuStrip = cmsPaketWorkflow;
		btnPaketWorkflow.TabIndex = 12;
		btnPaketWorkflow.Text = "Workflow-Ereignis auslösen";
		btnPaketWorkflow.UseVisualStyleBackColor = true;
		// 
		// cmsPaketWorkflow
		// 
		cmsPaketWorkflow.Name = "cmsPaketWorkflow";
		cmsPaketWorkflow.Size = new global::System.Drawing.Size(61, 4);
		// 
		// lvLieferscheine
		// 
		lvLieferscheine.AllowRearrangingDragAndDrop = false;
		lvLieferscheine.AllowSerialization = true;
		lvLieferscheine.AutoSelectAddedItem = true;
		lvLieferscheine.AutoSelectFirstItem = true;
		lvLieferscheine.AutoSelectNextItemAfterRemoval = true;
		lvLieferscheine.AutoSize = true;
		lvLieferscheine.CheckBoxes = false;
		lvLieferscheine.ColumnHeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Clickable;
		tableLayoutPanel1.SetColumnSpan(lvLieferscheine, 2);
		lvLieferscheine.ContextMenuStrip = cmsLieferscheine;
		lvLieferscheine.DataMember = string.Empty;
		lvLieferscheine.DataSource = null;
		lvLieferscheine.Dock = global::System.Windows.Forms.DockStyle.Fill;
		lvLieferscheine.EditCommand = null;
		lvLieferscheine.EmptyListMessage = "Keine Lieferscheine gefunden.";
		lvLieferscheine.Filter = null;
		lvLieferscheine.InfoText = null;
		lvLieferscheine.IsLoading = false;
		lvLieferscheine.Location = new global::System.Drawing.Point(0, 66);
		lvLieferscheine.Margin = new global::System.Windows.Forms.Padding(0);
		lvLieferscheine.MultiSelect = true;
		lvLieferscheine.Name = "lvLieferscheine";
		lvLieferscheine.RemoveCommand = null;
		lvLieferscheine.SelectedItem = null;
		lvLieferscheine.Size = new global::System.Drawing.Size(1616, 273);
		lvLieferscheine.TabIndex = 0;
		// 
		// cmsLieferscheine
		// 
		cmsLieferscheine.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]{
			tsmiLieferscheineBearbeiten,
			tsmiLieferscheineLoeschen,
			tsmiLieferscheineVersanddatenExportieren,
			tsmiLieferscheineVersanddatenStornieren,
			tsmiLieferscheineVersanddatenNachdruck,
			tsmiLieferscheineVersanddatenImportieren,
			tsmiLieferscheineAuftragBearbeiten,
			tsmiKundeOeffnen,
			tsmiLieferadresseKopieren,
			tsmiDraderioActions,
			tsmiRechnungErstellen,
			tsmiGutscheineAusgeben
		});
		cmsLieferscheine.Name = "cmsLieferscheine";
		cmsLieferscheine.Size = new global::System.Drawing.Size(355, 292);
		cmsLieferscheine.Opening += cmsLieferscheinExport_Opening;
		// 
		// tsmiLieferscheineBearbeiten
		// 
		tsmiLieferscheineBearbeiten.Name = "tsmiLieferscheineBearbeiten";
		tsmiLieferscheineBearbeiten.Size = new global::System.Drawing.Size(354, 24);
		tsmiLieferscheineBearbeiten.Text = "&Bearbeiten";
		// 
		// tsmiLieferscheineLoeschen
		// 
		tsmiLieferscheineLoeschen.Name = "tsmiLieferscheineLoeschen";
		tsmiLieferscheineLoeschen.Size = new global::System.Drawing.Size(354, 24);
		tsmiLieferscheineLoeschen.Text = "&Löschen";
		// 
		// tsmiLieferscheineVersanddatenExportieren
		// 
		tsmiLieferscheineVersanddatenExportieren.Name = "tsmiLieferscheineVersanddatenExportieren";
		tsmiLieferscheineVersanddatenExportieren.Size = new global::System.Drawing.Size(354, 24);
		tsmiLieferscheineVersanddatenExportieren.Text = "Versanddaten &exportieren";
		tsmiLieferscheineVersanddatenExportieren.Click += LieferscheinVersanddatenExportierenToolStripMenuItem_Click;
		// 
		// tsmiLieferscheineVersanddatenStornieren
		// 
		tsmiLieferscheineVersanddatenStornieren.Name = "tsmiLieferscheineVersanddatenStornieren";
		tsmiLieferscheineVersanddatenStornieren.Size = new global::System.Drawing.Size(354, 24);
		tsmiLieferscheineVersanddatenStornieren.Text = "Versanddaten &stornieren";
		// 
		// tsmiLieferscheineVersanddatenNachdruck
		// 
		tsmiLieferscheineVersanddatenNachdruck.Name = "tsmiLieferscheineVersanddatenNachdruck";
		tsmiLieferscheineVersanddatenNachdruck.Size = new global::System.Drawing.Size(354, 24);
		tsmiLieferscheineVersanddatenNachdruck.Text = "Versanddaten &nachdrucken";
		// 
		// tsmiLieferscheineVersanddatenImportieren
		// 
		tsmiLieferscheineVersanddatenImportieren.Name = "tsmiLieferscheineVersanddatenImportieren";
		tsmiLieferscheineVersanddatenImportieren.Size = new global::System.Drawing.Size(354, 24);
		tsmiLieferscheineVersanddatenImportieren.Text = "Versanddaten &importieren";
		// 
		// tsmiLieferscheineAuftragBearbeiten
		// 
		tsmiLieferscheineAuftragBearbeiten.Name = "tsmiLieferscheineAuftragBearbeiten";
		tsmiLieferscheineAuftragBearbeiten.Size = new global::System.Drawing.Size(354, 24);
		tsmiLieferscheineAuftragBearbeiten.Text = "&Auftrag...";
		// 
		// tsmiKundeOeffnen
		// 
		tsmiKundeOeffnen.Name = "tsmiKundeOeffnen";
		tsmiKundeOeffnen.Size = new global::System.Drawing.Size(354, 24);
		tsmiKundeOeffnen.Text = "&Kunde öffnen";
		// 
		// tsmiLieferadresseKopieren
		// 
		tsmiLieferadresseKopieren.Name = "tsmiLieferadresseKopieren";
		tsmiLieferadresseKopieren.Size = new global::System.Drawing.Size(354, 24);
		tsmiLieferadresseKopieren.Text = "Lieferadresse in Zwischenablage kopieren";
		// 
		// tsmiDraderioActions
		// 
		tsmiDraderioActions.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]{ tsmiDraderioDetailedInformation });
		tsmiDraderioActions.Name = "tsmiDraderioActions";
		tsmiDraderioActions.Size = new global::System.Drawing.Size(354, 24);
		tsmiDraderioActions.Text = "Fulfillment Network";
		// 
		// tsmiDraderioDetailedInformation
		// 
		tsmiDraderioDetailedInformation.Name = "tsmiDraderioDetailedInformation";
		tsmiDraderioDetailedInformation.Size = new global::System.Drawing.Size(250, 24);
		tsmiDraderioDetailedInformation.Text = "Detaillierte Informationen";
		// 
		// tsmiGutscheineAusgeben
		// 
		tsmiGutscheineAusgeben.Name = "tsmiGutscheineAusgeben";
		tsmiGutscheineAusgeben.Size = new global::System.Drawing.Size(354, 24);
		tsmiGutscheineAusgeben.Text = "Gutscheine erneut ausgeben";
		// 
		// tableLayoutPanel1
		// 
		tableLayoutPanel1.ColumnCount = 2;
		tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
		tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		tableLayoutPanel1.Controls.Add(lvLieferscheine, 0, 1);
		tableLayoutPanel1.Controls.Add(flpButtons, 0, 2);
		tableLayoutPanel1.Controls.Add(ctrlFilter, 0, 0);
		tableLayoutPanel1.Controls.Add(lblStatus, 1, 2);
		tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
		tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
		tableLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(4);
		tableLayoutPanel1.Name = "tableLayoutPanel1";
		tableLayoutPanel1.RowCount = 4;
		tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
		tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 25F));
		tableLayoutPanel1.Size = new global::System.Drawing.Size(1616, 402);
		tableLayoutPanel1.TabIndex = 0;
		// 
		// ctrlFilter
		// 
		ctrlFilter.AutoSize = true;
		tableLayoutPanel1.SetColumnSpan(ctrlFilter, 2);
		ctrlFilter.DataSource = null;
		ctrlFilter.Dock = global::System.Windows.Forms.DockStyle.Fill;
		ctrlFilter.Location = new global::System.Drawing.Point(0, 0);
		ctrlFilter.Margin = new global::System.Windows.Forms.Padding(0);
		ctrlFilter.Name = "ctrlFilter";
		ctrlFilter.Size = new global::System.Drawing.Size(1616, 66);
		ctrlFilter.TabIndex = 1;
		// 
		// lblStatus
		// 
		lblStatus.AutoSize = true;
		lblStatus.Dock = global::System.Windows.Forms.DockStyle.Fill;
		lblStatus.Location = new global::System.Drawing.Point(1568, 343);
		lblStatus.Margin = new global::System.Windows.Forms.Padding(4, 4, 0, 0);
		lblStatus.Name = "lblStatus";
		lblStatus.Size = new global::System.Drawing.Size(48, 34);
		lblStatus.TabIndex = 7;
		lblStatus.Text = "Status";
		lblStatus.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
		// 
		// cmsPositionen
		// 
		cmsPositionen.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]{ tsmiPositionenBearbeiten });
		cmsPositionen.Name = "cmsPositionen";
		cmsPositionen.Size = new global::System.Drawing.Size(169, 28);
		// 
		// tsmiPositionenBearbeiten
		// 
		tsmiPositionenBearbeiten.Name = "tsmiPositionenBearbeiten";
		tsmiPositionenBearbeiten.Size = new global::System.Drawing.Size(168, 24);
		tsmiPositionenBearbeiten.Text = "Artikel öffnen";
		// 
		// cmsPakete
		// 
		cmsPakete.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]{
			tsmiPaketeOnlineAufrufen,
			meldungenAnzeigenToolStripMenuItem,
			paketStornierenToolStripMenuItem,
			tsmiPaketExport,
			tsmiPaketeNachdruck,
			toolStripSeparatorCmsPakete,
			tsmiRegsiterTrackingPackage,
			toolStripSeparatorWorkflowPakete,
			tsmiPaketWorkflow
		});
		cmsPakete.Name = "cmsPakete";
		cmsPakete.Size = new global::System.Drawing.Size(283, 184);
		cmsPakete.Opening += cmsPakete_Opening;
		// 
		// tsmiPaketeOnlineAufrufen
		// 
		tsmiPaketeOnlineAufrufen.Name = "tsmiPaketeOnlineAufrufen";
		tsmiPaketeOnlineAufrufen.Size = new global::System.Drawing.Size(282, 24);
		tsmiPaketeOnlineAufrufen.Text = "Online aufrufen";
		// 
		// meldungenAnzeigenToolStripMenuItem
		// 
		meldungenAnzeigenToolStripMenuItem.Name = "meldungenAnzeigenToolStripMenuItem";
		meldungenAnzeigenToolStripMenuItem.Size = new global::System.Drawing.Size(282, 24);
		meldungenAnzeigenToolStripMenuItem.Text = "Meldungen anzeigen";
		// 
		// paketStornierenToolStripMenuItem
		// 
		paketStornierenToolStripMenuItem.Name = "paketStornierenToolStripMenuItem";
		paketStornierenToolStripMenuItem.Size = new global::System.Drawing.Size(282, 24);
		paketStornierenToolStripMenuItem.Text = "Versandetikett stornieren";
		// 
		// tsmiPaketExport
		// 
		tsmiPaketExport.Name = "tsmiPaketExport";
		tsmiPaketExport.Size = new global::System.Drawing.Size(282, 24);
		tsmiPaketExport.Text = "Versandetikett anfordern";
		// 
		// tsmiPaketeNachdruck
		// 
		tsmiPaketeNachdruck.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]{
			tsmiAllShippingLabels,
			tsmiShippingLabel,
			tsmiWarenpost,
			tsmiWarenpostInternational,
			tsmiReturnLabel,
			tsmiExportLabel,
			tsmiAuftragsbeleg,
			tsmiCodDocumentLabel,
			tsmiEnclosedReturnLabel
		});
		tsmiPaketeNachdruck.Name = "tsmiPaketeNachdruck";
		tsmiPaketeNachdruck.Size = new global::System.Drawing.Size(282, 24);
		tsmiPaketeNachdruck.Text = "Versandetikett &nachdrucken";
		// 
		// tsmiAllShippingLabels
		// 
		tsmiAllShippingLabels.Name = "tsmiAllShippingLabels";
		tsmiAllShippingLabels.Size = new global::System.Drawing.Size(224, 24);
		tsmiAllShippingLabels.Text = "Alles drucken";
		tsmiAllShippingLabels.Click += tsmiPaketeNachdruckToolStripMenuItem_Click;
		// 
		// tsmiShippingLabel
		// 
		tsmiShippingLabel.Name = "tsmiShippingLabel";
		tsmiShippingLabel.Size = new global::System.Drawing.Size(224, 24);
		tsmiShippingLabel.Text = "Versanddokument";
		tsmiShippingLabel.Click += tsmiShippingLabelToolStripMenuItem_Click;
		// 
		// tsmiWarenpost
		// 
		tsmiWarenpost.Name = "tsmiWarenpost";
		tsmiWarenpost.Size = new global::System.Drawing.Size(224, 24);
		tsmiWarenpost.Text = "Versanddokument";
		tsmiWarenpost.Click += tsmiWarenpostToolStripMenuItem_Click;
		// 
		// tsmiWarenpostInternational
		// 
		tsmiWarenpostInternational.Name = "tsmiWarenpostInternational";
		tsmiWarenpostInternational.Size = new global::System.Drawing.Size(224, 24);
		tsmiWarenpostInternational.Text = "Versanddokument";
		tsmiWarenpostInternational.Click += tsmiWarenpostInternationalToolStripMenuItem_Click;
		// 
		// tsmiReturnLabel
		// 
		tsmiReturnLabel.Name = "tsmiReturnLabel";
		tsmiReturnLabel.Size = new global::System.Drawing.Size(224, 24);
		tsmiReturnLabel.Text = "Retouredokument";
		tsmiReturnLabel.Click += tsmiReturnLabelToolStripMenuItem_Click;
		// 
		// tsmiExportLabel
		// 
		tsmiExportLabel.Name = "tsmiExportLabel";
		tsmiExportLabel.Size = new global::System.Drawing.Size(224, 24);
		tsmiExportLabel.Text = "Exportdokument";
		tsmiExportLabel.Click += tsmiExportLabelToolStripMenuItem_Click;
		// 
		// tsmiAuftragsbeleg
		// 
		tsmiAuftragsbeleg.Name = "tsmiAuftragsbeleg";
		tsmiAuftragsbeleg.Size = new global::System.Drawing.Size(224, 24);
		tsmiAuftragsbeleg.Text = "Auftragsbeleg";
		tsmiAuftragsbeleg.Click += tsmiAuftragsbelegLabelToolStripMenuItem_Click;
		// 
		// tsmiCodDocumentLabel
		// 
		tsmiCodDocumentLabel.Name = "tsmiCodDocumentLabel";
		tsmiCodDocumentLabel.Size = new global::System.Drawing.Size(224, 24);
		tsmiCodDocumentLabel.Text = "Nachnahmedokument";
		tsmiCodDocumentLabel.Click += tsmiCodDocumentLabelToolStripMenuItem_Click;
		// 
		// tsmiEnclosedReturnLabel
		// 
		tsmiEnclosedReturnLabel.Name = "tsmiEnclosedReturnLabel";
		tsmiEnclosedReturnLabel.Size = new global::System.Drawing.Size(224, 24);
		tsmiEnclosedReturnLabel.Text = "Beilegeretoure";
		tsmiEnclosedReturnLabel.Click += tsmiEnclosedReturnLabelToolStripMenuItem_Click;
		// 
		// toolStripSeparatorCmsPakete
		// 
		toolStripSeparatorCmsPakete.Name = "toolStripSeparatorCmsPakete";
		toolStripSeparatorCmsPakete.Size = new global::System.Drawing.Size(279, 6);
		// 
		// tsmiRegsiterTrackingPackage
		// 
		tsmiRegsiterTrackingPackage.Name = "tsmiRegsiterTrackingPackage";
		tsmiRegsiterTrackingPackage.Size = new global::System.Drawing.Size(282, 24);
		tsmiRegsiterTrackingPackage.Text = "Sendungsverfolgung aktivieren";
		tsmiRegsiterTrackingPackage.Click += tsmiRegsiterTrackingPackage_Click;
		// 
		// toolStripSeparatorWorkflowPakete
		// 
		toolStripSeparatorWorkflowPakete.Name = "toolStripSeparatorWorkflowPakete";
		toolStripSeparatorWorkflowPakete.Size = new global::System.Drawing.Size(279, 6);
		// 
		// tsmiPaketWorkflow
		// 
		tsmiPaketWorkflow.Name = "tsmiPaketWorkflow";
		tsmiPaketWorkflow.Size = new global::System.Drawing.Size(282, 24);
		tsmiPaketWorkflow.Text = "Workflow-Ereignis auslösen";
		// 
		// tlpMeldungen
		// 
		tlpMeldungen.ColumnCount = 2;
		tlpMeldungen.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		tlpMeldungen.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
		tlpMeldungen.Controls.Add(lvPaketMeldungen, 0, 0);
		tlpMeldungen.Controls.Add(tlpMeldungenActions, 0, 1);
		tlpMeldungen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		tlpMeldungen.Location = new global::System.Drawing.Point(3, 18);
		tlpMeldungen.Name = "tlpMeldungen";
		tlpMeldungen.RowCount = 2;
		tlpMeldungen.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
		tlpMeldungen.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		tlpMeldungen.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
		tlpMeldungen.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
		tlpMeldungen.Size = new global::System.Drawing.Size(595, 281);
		tlpMeldungen.TabIndex = 0;
		// 
		// lvPaketMeldungen
		// 
		lvPaketMeldungen.AllowRearrangingDragAndDrop = false;
		lvPaketMeldungen.AllowSerialization = true;
		lvPaketMeldungen.AutoSelectAddedItem = true;
		lvPaketMeldungen.AutoSelectFirstItem = true;
		lvPaketMeldungen.AutoSelectNextItemAfterRemoval = true;
		lvPaketMeldungen.AutoSize = true;
		lvPaketMeldungen.CheckBoxes = false;
		lvPaketMeldungen.ColumnHeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Clickable;
		tlpMeldungen.SetColumnSpan(lvPaketMeldungen, 2);
		lvPaketMeldungen.ContextMenuStrip = cmsMeldungen;
		lvPaketMeldungen.DataMember = string.Empty;
		lvPaketMeldungen.DataSource = null;
		lvPaketMeldungen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		lvPaketMeldungen.EditCommand = null;
		lvPaketMeldungen.EmptyListMessage = "Kein Lieferschein gewählt.";
		lvPaketMeldungen.Filter = null;
		lvPaketMeldungen.InfoText = null;
		lvPaketMeldungen.IsLoading = false;
		lvPaketMeldungen.Location = new global::System.Drawing.Point(4, 5);
		lvPaketMeldungen.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
		lvPaketMeldungen.MultiSelect = true;
		lvPaketMeldungen.Name = "lvPaketMeldungen";
		lvPaketMeldungen.RemoveCommand = null;
		lvPaketMeldungen.SelectedItem = null;
		lvPaketMeldungen.Size = new global::System.Drawing.Size(587, 235);
		lvPaketMeldungen.TabIndex = 0;
		lvPaketMeldungen.TabStop = false;
		// 
		// cmsMeldungen
		// 
		cmsMeldungen.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]{
			tsmiCopyMessageToClipboard,
			tsmiBuyPrimeLabel
		});
		cmsMeldungen.Name = "cmsMeldungen";
		cmsMeldungen.Size = new global::System.Drawing.Size(205, 52);
		// 
		// tsmiCopyMessageToClipboard
		// 
		tsmiCopyMessageToClipboard.Name = "tsmiCopyMessageToClipboard";
		tsmiCopyMessageToClipboard.Size = new global::System.Drawing.Size(204, 24);
		tsmiCopyMessageToClipboard.Text = "Meldung kopieren";
		// 
		// tsmiBuyPrimeLabel
		// 
		tsmiBuyPrimeLabel.Name = "tsmiBuyPrimeLabel";
		tsmiBuyPrimeLabel.Size = new global::System.Drawing.Size(204, 24);
		tsmiBuyPrimeLabel.Text = "Prime Label kaufen";
		// 
		// tlpMeldungenActions
		// 
		tlpMeldungenActions.ColumnCount = 2;
		tlpMeldungenActions.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		tlpMeldungenActions.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
		tlpMeldungenActions.Controls.Add(btnCopyMessageToCLipboard, 0, 0);
		tlpMeldungenActions.Controls.Add(btnBuyPrimeLabel, 1, 0);
		tlpMeldungenActions.Dock = global::System.Windows.Forms.DockStyle.Fill;
		tlpMeldungenActions.Location = new global::System.Drawing.Point(3, 248);
		tlpMeldungenActions.Name = "tlpMeldungenActions";
		tlpMeldungenActions.RowCount = 2;
		tlpMeldungenActions.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
		tlpMeldungenActions.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		tlpMeldungenActions.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
		tlpMeldungenActions.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
		tlpMeldungenActions.Size = new global::System.Drawing.Size(595, 30);
		tlpMeldungenActions.TabIndex = 0;
		// 
		// btnCopyMessageToCLipboard
		// 
		btnCopyMessageToCLipboard.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
		btnCopyMessageToCLipboard.AutoSize = true;
		btnCopyMessageToCLipboard.Location = new global::System.Drawing.Point(3, 3);
		btnCopyMessageToCLipboard.Name = "btnCopyMessageToCLipboard";
		btnCopyMessageToCLipboard.Size = new global::System.Drawing.Size(150, 24);
		btnCopyMessageToCLipboard.TabIndex = 5;
		btnCopyMessageToCLipboard.Text = "Meldung kopieren";
		btnCopyMessageToCLipboard.UseVisualStyleBackColor = true;
		// 
		// btnBuyPrimeLabel
		// 
		btnBuyPrimeLabel.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
		btnBuyPrimeLabel.AutoSize = true;
		btnBuyPrimeLabel.Location = new global::System.Drawing.Point(159, 3);
		btnBuyPrimeLabel.Name = "btnBuyPrimeLabel";
		btnBuyPrimeLabel.Size = new global::System.Drawing.Size(163, 24);
		btnBuyPrimeLabel.TabIndex = 5;
		btnBuyPrimeLabel.Text = "Prime Label kaufen";
		btnBuyPrimeLabel.UseVisualStyleBackColor = true;
		// 
		// gbMeldungen
		// 
		gbMeldungen.Controls.Add(tlpMeldungen);
		gbMeldungen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		gbMeldungen.Location = new global::System.Drawing.Point(0, 0);
		gbMeldungen.Margin = new global::System.Windows.Forms.Padding(0);
		gbMeldungen.Name = "gbMeldungen";
		gbMeldungen.Size = new global::System.Drawing.Size(601, 302);
		gbMeldungen.TabIndex = 3;
		gbMeldungen.TabStop = false;
		gbMeldungen.Text = "Versandmeldungen CYLATRO-ShippingLabels";
		// 
		// scMain
		// 
		scMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
		scMain.Location = new global::System.Drawing.Point(0, 0);
		scMain.Margin = new global::System.Windows.Forms.Padding(4);
		scMain.Name = "scMain";
		scMain.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
		scMain.Panel1.Controls.Add(tableLayoutPanel1);
		scMain.Panel2.Controls.Add(scDetails);
		scMain.Size = new global::System.Drawing.Size(1616, 786);
		scMain.SplitterDistance = 402;
		scMain.SplitterWidth = 5;
		scMain.TabIndex = 3;
		// 
		// scDetails
		// 
		scDetails.Dock = global::System.Windows.Forms.DockStyle.Fill;
		scDetails.Location = new global::System.Drawing.Point(0, 0);
		scDetails.Margin = new global::System.Windows.Forms.Padding(4);
		scDetails.Name = "scDetails";
		// 
		// scDetails.Panel1
		// 
		scDetails.Panel1.Controls.Add(tabControlPositionen);
		// 
		// scDetails.Panel2
		// 
		scDetails.Panel2.Controls.Add(panelBottomRight);
		scDetails.Size = new global::System.Drawing.Size(1616, 379);
		scDetails.SplitterDistance = 829;
		scDetails.SplitterWidth = 5;
		scDetails.TabIndex = 7;
		// 
		// tabControlPositionen
		// 
		tabControlPositionen.Controls.Add(tabPagePositionen);
		tabControlPositionen.Controls.Add(tabPageCustomerSql);
		tabControlPositionen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		tabControlPositionen.Location = new global::System.Drawing.Point(0, 0);
		tabControlPositionen.Margin = new global::System.Windows.Forms.Padding(4);
		tabControlPositionen.Name = "tabControlPositionen";
		tabControlPositionen.SelectedIndex = 0;
		tabControlPositionen.Size = new global::System.Drawing.Size(829, 379);
		tabControlPositionen.TabIndex = 0;
		// 
		// tabPagePositionen
		// 
		tabPagePositionen.Controls.Add(panelBottomLeft);
		tabPagePositionen.Location = new global::System.Drawing.Point(4, 25);
		tabPagePositionen.Margin = new global::System.Windows.Forms.Padding(4);
		tabPagePositionen.Name = "tabPagePositionen";
		tabPagePositionen.Padding = new global::System.Windows.Forms.Padding(4);
		tabPagePositionen.Size = new global::System.Drawing.Size(821, 350);
		tabPagePositionen.TabIndex = 0;
		tabPagePositionen.Text = "tabPagePositionen";
		tabPagePositionen.UseVisualStyleBackColor = true;
		// 
		// panelBottomLeft
		// 
		panelBottomLeft.Controls.Add(gbPositionen);
		panelBottomLeft.Dock = global::System.Windows.Forms.DockStyle.Fill;
		panelBottomLeft.Location = new global::System.Drawing.Point(4, 4);
		panelBottomLeft.Margin = new global::System.Windows.Forms.Padding(4);
		panelBottomLeft.Name = "panelBottomLeft";
		panelBottomLeft.Size = new global::System.Drawing.Size(813, 342);
		panelBottomLeft.TabIndex = 11;
		// 
		// gbPositionen
		// 
		gbPositionen.Controls.Add(lvPositionen);
		gbPositionen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		gbPositionen.Location = new global::System.Drawing.Point(0, 0);
		gbPositionen.Margin = new global::System.Windows.Forms.Padding(0);
		gbPositionen.Name = "gbPositionen";
		gbPositionen.Padding = new global::System.Windows.Forms.Padding(4);
		gbPositionen.Size = new global::System.Drawing.Size(813, 342);
		gbPositionen.TabIndex = 2;
		gbPositionen.TabStop = false;
		gbPositionen.Text = "Positionen";
		// 
		// lvPositionen
		// 
		lvPositionen.AllowRearrangingDragAndDrop = false;
		lvPositionen.AllowSerialization = true;
		lvPositionen.AutoSelectAddedItem = true;
		lvPositionen.AutoSelectFirstItem = true;
		lvPositionen.AutoSelectNextItemAfterRemoval = true;
		lvPositionen.AutoSize = true;
		lvPositionen.CheckBoxes = false;
		lvPositionen.ColumnHeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Clickable;
		lvPositionen.ContextMenuStrip = cmsPositionen;
		lvPositionen.DataMember = string.Empty;
		lvPositionen.DataSource = null;
		lvPositionen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		lvPositionen.EditCommand = null;
		lvPositionen.EmptyListMessage = "Kein Lieferschein gewählt.";
		lvPositionen.Filter = null;
		lvPositionen.InfoText = null;
		lvPositionen.IsLoading = false;
		lvPositionen.Location = new global::System.Drawing.Point(4, 19);
		lvPositionen.Margin = new global::System.Windows.Forms.Padding(0);
		lvPositionen.MultiSelect = true;
		lvPositionen.Name = "lvPositionen";
		lvPositionen.RemoveCommand = null;
		lvPositionen.SelectedItem = null;
		lvPositionen.Size = new global::System.Drawing.Size(805, 319);
		lvPositionen.TabIndex = 7;
		// 
		// tabPageCustomerSql
		// 
		tabPageCustomerSql.Controls.Add(elementHostCustomerSql);
		tabPageCustomerSql.Controls.Add(elementHost1);
		tabPageCustomerSql.Location = new global::System.Drawing.Point(4, 25);
		tabPageCustomerSql.Margin = new global::System.Windows.Forms.Padding(4);
		tabPageCustomerSql.Name = "tabPageCustomerSql";
		tabPageCustomerSql.Padding = new global::System.Windows.Forms.Padding(4);
		tabPageCustomerSql.Size = new global::System.Drawing.Size(821, 350);
		tabPageCustomerSql.TabIndex = 1;
		tabPageCustomerSql.Text = "tabPageCustomerSql";
		tabPageCustomerSql.UseVisualStyleBackColor = true;
		// 
		// elementHostCustomerSql
		// 
		elementHostCustomerSql.Dock = global::System.Windows.Forms.DockStyle.Fill;
		elementHostCustomerSql.Location = new global::System.Drawing.Point(4, 4);
		elementHostCustomerSql.Margin = new global::System.Windows.Forms.Padding(4);
		elementHostCustomerSql.Name = "elementHostCustomerSql";
		elementHostCustomerSql.Size = new global::System.Drawing.Size(813, 342);
		elementHostCustomerSql.TabIndex = 1;
		elementHostCustomerSql.Text = "elementHost2";
		// 
		// elementHost1
		// 
		elementHost1.Dock = global::System.Windows.Forms.DockStyle.Fill;
		elementHost1.Location = new global::System.Drawing.Point(4, 4);
		elementHost1.Margin = new global::System.Windows.Forms.Padding(4);
		elementHost1.Name = "elementHost1";
		elementHost1.Size = new global::System.Drawing.Size(813, 342);
		elementHost1.TabIndex = 0;
		elementHost1.Text = "elementHost1";
		// 
		// panelBottomRight
		// 
		panelBottomRight.Controls.Add(gbPakete);
		panelBottomRight.Dock = global::System.Windows.Forms.DockStyle.Fill;
		panelBottomRight.Location = new global::System.Drawing.Point(0, 0);
		panelBottomRight.Margin = new global::System.Windows.Forms.Padding(4);
		panelBottomRight.Name = "panelBottomRight";
		panelBottomRight.Size = new global::System.Drawing.Size(782, 379);
		panelBottomRight.TabIndex = 10;
		// 
		// gbPakete
		// 
		gbPakete.Controls.Add(tlpPakete);
		gbPakete.Dock = global::System.Windows.Forms.DockStyle.Fill;
		gbPakete.Location = new global::System.Drawing.Point(0, 0);
		gbPakete.Margin = new global::System.Windows.Forms.Padding(0);
		gbPakete.Name = "gbPakete";
		gbPakete.Padding = new global::System.Windows.Forms.Padding(4);
		gbPakete.Size = new global::System.Drawing.Size(782, 379);
		gbPakete.TabIndex = 3;
		gbPakete.TabStop = false;
		gbPakete.Text = "Pakete";
		// 
		// tlpPakete
		// 
		tlpPakete.ColumnCount = 6;
		tlpPakete.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		tlpPakete.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		tlpPakete.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		tlpPakete.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		tlpPakete.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		tlpPakete.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		tlpPakete.Controls.Add(lvPakete, 0, 0);
		tlpPakete.Controls.Add(btnPaketOnlineAufrufen, 0, 1);
		tlpPakete.Controls.Add(btnPaketHinzufuegen, 1, 1);
		tlpPakete.Controls.Add(btnPaketEntfernen, 2, 1);
		tlpPakete.Controls.Add(btnPaketVersanddaten, 3, 1);
		tlpPakete.Controls.Add(btnPaketMeldungenAnzeigen, 4, 1);
		tlpPakete.Controls.Add(btnPaketWorkflow, 5, 1);
		tlpPakete.Dock = global::System.Windows.Forms.DockStyle.Fill;
		tlpPakete.Location = new global::System.Drawing.Point(4, 19);
		tlpPakete.Margin = new global::System.Windows.Forms.Padding(4);
		tlpPakete.Name = "tlpPakete";
		tlpPakete.RowCount = 2;
		tlpPakete.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
		tlpPakete.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		tlpPakete.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
		tlpPakete.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
		tlpPakete.Size = new global::System.Drawing.Size(774, 356);
		tlpPakete.TabIndex = 0;
		// 
		// lvPakete
		// 
		lvPakete.AllowRearrangingDragAndDrop = false;
		lvPakete.AllowSerialization = true;
		lvPakete.AutoSelectAddedItem = true;
		lvPakete.AutoSelectFirstItem = true;
		lvPakete.AutoSelectNextItemAfterRemoval = true;
		lvPakete.AutoSize = true;
		lvPakete.CheckBoxes = false;
		lvPakete.ColumnHeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Clickable;
		tlpPakete.SetColumnSpan(lvPakete, 6);
		lvPakete.ContextMenuStrip = cmsPakete;
		lvPakete.DataMember = string.Empty;
		lvPakete.DataSource = null;
		lvPakete.Dock = global::System.Windows.Forms.DockStyle.Fill;
		lvPakete.EditCommand = null;
		lvPakete.EmptyListMessage = "Kein Lieferschein gewählt.";
		lvPakete.Filter = null;
		lvPakete.InfoText = null;
		lvPakete.IsLoading = false;
		lvPakete.Location = new global::System.Drawing.Point(0, 0);
		lvPakete.Margin = new global::System.Windows.Forms.Padding(0);
		lvPakete.MultiSelect = true;
		lvPakete.Name = "lvPakete";
		lvPakete.RemoveCommand = null;
		lvPakete.SelectedItem = null;
		lvPakete.Size = new global::System.Drawing.Size(1185, 311);
		lvPakete.TabIndex = 0;
		lvPakete.TabStop = false;
		// 
		// btnPaketOnlineAufrufen
		// 
		btnPaketOnlineAufrufen.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnPaketOnlineAufrufen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnPaketOnlineAufrufen.Location = new global::System.Drawing.Point(4, 315);
		btnPaketOnlineAufrufen.Margin = new global::System.Windows.Forms.Padding(4);
		btnPaketOnlineAufrufen.Name = "btnPaketOnlineAufrufen";
		btnPaketOnlineAufrufen.Size = new global::System.Drawing.Size(167, 37);
		btnPaketOnlineAufrufen.TabIndex = 5;
		btnPaketOnlineAufrufen.Text = "Online aufrufen";
		btnPaketOnlineAufrufen.UseVisualStyleBackColor = true;
		// 
		// btnPaketHinzufuegen
		// 
		btnPaketHinzufuegen.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnPaketHinzufuegen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnPaketHinzufuegen.Location = new global::System.Drawing.Point(179, 315);
		btnPaketHinzufuegen.Margin = new global::System.Windows.Forms.Padding(4);
		btnPaketHinzufuegen.Name = "btnPaketHinzufuegen";
		btnPaketHinzufuegen.Size = new global::System.Drawing.Size(167, 37);
		btnPaketHinzufuegen.TabIndex = 6;
		btnPaketHinzufuegen.Text = "Paket hinzufügen";
		btnPaketHinzufuegen.UseVisualStyleBackColor = true;
		// 
		// btnPaketEntfernen
		// 
		btnPaketEntfernen.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnPaketEntfernen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnPaketEntfernen.Location = new global::System.Drawing.Point(354, 315);
		btnPaketEntfernen.Margin = new global::System.Windows.Forms.Padding(4);
		btnPaketEntfernen.Name = "btnPaketEntfernen";
		btnPaketEntfernen.Size = new global::System.Drawing.Size(167, 37);
		btnPaketEntfernen.TabIndex = 7;
		btnPaketEntfernen.Text = "Paket entfernen";
		btnPaketEntfernen.UseVisualStyleBackColor = true;
		// 
		// btnPaketVersanddaten
		// 
		btnPaketVersanddaten.AutoSize = true;
		btnPaketVersanddaten.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnPaketVersanddaten.ContextMenuStrip = cmsPaketVersanddaten;
		btnPaketVersanddaten.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnPaketVersanddaten.ImageAlign = global::System.Drawing.ContentAlignment.MiddleRight;
		btnPaketVersanddaten.ImageKey = "SplitButtonImage.gif";
		btnPaketVersanddaten.Location = new global::System.Drawing.Point(529, 315);
		btnPaketVersanddaten.Margin = new global::System.Windows.Forms.Padding(4);
		btnPaketVersanddaten.Name = "btnPaketVersanddaten";
		btnPaketVersanddaten.Size = new global::System.Drawing.Size(133, 37);
		btnPaketVersanddaten.SplitMenuStrip = cmsPaketVersanddaten;
		btnPaketVersanddaten.TabIndex = 8;
		btnPaketVersanddaten.Text = "Versanddaten";
		btnPaketVersanddaten.UseVisualStyleBackColor = true;
		// 
		// cmsPaketVersanddaten
		// 
		cmsPaketVersanddaten.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]{
			tsmiPaketVersanddatenStornieren,
			tsmiPaketVersanddatenExport,
			tsmiPaketVersanddatenNachdruck,
			tsmiPaketVersanddatenRegsiterTrackingPackage
		});
		cmsPaketVersanddaten.Name = "cmsPaketVersanddaten";
		cmsPaketVersanddaten.Size = new global::System.Drawing.Size(70, 92);
		cmsPaketVersanddaten.Opening += cmsPaketeVersanddaten_Opening;
		// 
		// tsmiPaketVersanddatenStornieren
		// 
		tsmiPaketVersanddatenStornieren.Name = "tsmiPaketVersanddatenStornieren";
		tsmiPaketVersanddatenStornieren.Size = new global::System.Drawing.Size(69, 22);
		// 
		// tsmiPaketVersanddatenExport
		// 
		tsmiPaketVersanddatenExport.Name = "tsmiPaketVersanddatenExport";
		tsmiPaketVersanddatenExport.Size = new global::System.Drawing.Size(69, 22);
		// 
		// tsmiPaketVersanddatenNachdruck
		// 
		tsmiPaketVersanddatenNachdruck.Name = "tsmiPaketVersanddatenNachdruck";
		tsmiPaketVersanddatenNachdruck.Size = new global::System.Drawing.Size(69, 22);
		// 
		// tsmiPaketVersanddatenRegsiterTrackingPackage
		// 
		tsmiPaketVersanddatenRegsiterTrackingPackage.Name = "tsmiPaketVersanddatenRegsiterTrackingPackage";
		tsmiPaketVersanddatenRegsiterTrackingPackage.Size = new global::System.Drawing.Size(69, 22);
		// 
		// btnPaketMeldungenAnzeigen
		// 
		btnPaketMeldungenAnzeigen.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		btnPaketMeldungenAnzeigen.Dock = global::System.Windows.Forms.DockStyle.Fill;
		btnPaketMeldungenAnzeigen.Location = new global::System.Drawing.Point(670, 315);
		btnPaketMeldungenAnzeigen.Margin = new global::System.Windows.Forms.Padding(4);
		btnPaketMeldungenAnzeigen.Name = "btnPaketMeldungenAnzeigen";
		btnPaketMeldungenAnzeigen.Size = new global::System.Drawing.Size(167, 37);
		btnPaketMeldungenAnzeigen.TabIndex = 9;
		btnPaketMeldungenAnzeigen.Text = "Meldungen anzeigen";
		btnPaketMeldungenAnzeigen.UseVisualStyleBackColor = true;
		// 
		// tsmiLieferscheineVersanddatenNachdruckAll
		// 
		tsmiLieferscheineVersanddatenNachdruckAll.Name = "tsmiLieferscheineVersanddatenNachdruckAll";
		tsmiLieferscheineVersanddatenNachdruckAll.Size = new global::System.Drawing.Size(292, 22);
		tsmiLieferscheineVersanddatenNachdruckAll.Text = "Alle &Etiketten &nachdrucken";
		// 
		// LieferscheinlisteControl
		// 
		AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 16F);
		AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(scMain);
		Margin = new global::System.Windows.Forms.Padding(4);
		Name = "LieferscheinlisteControl";
		Size = new global::System.Drawing.Size(1616, 786);
		flpButtons.ResumeLayout(false);
		flpButtons.PerformLayout();
		cmsLieferscheinExport.ResumeLayout(false);
		cmsRechnung.ResumeLayout(false);
		cmsRechnungEinzeln.ResumeLayout(false);
		cmsRechnungEinzelnGeliefert.ResumeLayout(false);
		cmsLieferscheine.ResumeLayout(false);
		tableLayoutPanel1.ResumeLayout(false);
		tableLayoutPanel1.PerformLayout();
		cmsPositionen.ResumeLayout(false);
		cmsPakete.ResumeLayout(false);
		tlpMeldungen.ResumeLayout(false);
		tlpMeldungen.PerformLayout();
		cmsMeldungen.ResumeLayout(false);
		tlpMeldungenActions.ResumeLayout(false);
		tlpMeldungenActions.PerformLayout();
		gbMeldungen.ResumeLayout(false);
		scMain.Panel1.ResumeLayout(false);
		scMain.Panel2.ResumeLayout(false);
		((global::System.ComponentModel.ISupportInitialize)scMain).EndInit();
		scMain.ResumeLayout(false);
		scDetails.Panel1.ResumeLayout(false);
		scDetails.Panel2.ResumeLayout(false);
		((global::System.ComponentModel.ISupportInitialize)scDetails).EndInit();
		scDetails.ResumeLayout(false);
		tabControlPositionen.ResumeLayout(false);
		tabPagePositionen.ResumeLayout(false);
		panelBottomLeft.ResumeLayout(false);
		gbPositionen.ResumeLayout(false);
		gbPositionen.PerformLayout();
		tabPageCustomerSql.ResumeLayout(false);
		panelBottomRight.ResumeLayout(false);
		gbPakete.ResumeLayout(false);
		tlpPakete.ResumeLayout(false);
		tlpPakete.PerformLayout();
		cmsPaketVersanddaten.ResumeLayout(false);
		ResumeLayout(false);
	}

	// The controls that InitializeComponent creates and no part of the form declares.
	private global::System.ComponentModel.IContainer components;
	private global::System.Windows.Forms.FlowLayoutPanel flpButtons;
	private global::System.Windows.Forms.Button btnLieferscheinBearbeiten;
	private global::melveFen.Forms.Ausgabe.Controls.AusgabeControl ctrlAusgabe;
	private global::System.Windows.Forms.Button btnLieferscheinLoeschen;
	private global::privaNix.SplitButton btnLieferschein;
	private global::System.Windows.Forms.ContextMenuStrip cmsLieferscheinExport;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiVersanddatenexport;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiVersanddatenstornieren;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiVersanddatenNachdruck;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiuVersandstatusSenden;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiVersandmailSenden;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiVersandmailSendenErzwingen;
	private global::System.Windows.Forms.Button btnLieferscheinVersanddatenImportieren;
	private global::System.Windows.Forms.Button btnAuftragBearbeiten;
	private global::privaNix.SplitButton btnRechnungErstellen;
	private global::System.Windows.Forms.ContextMenuStrip cmsRechnung;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiRechnungErstellenEinzel;
	private global::System.Windows.Forms.ContextMenuStrip cmsRechnungEinzeln;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiEinzelOhneAusgabe;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiEinzelMitAusgabe;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiEinzelBearbeiten;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiRechnungErstellenEinzelGelieferteMenge;
	private global::System.Windows.Forms.ContextMenuStrip cmsRechnungEinzelnGeliefert;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiEinzelGeliefertOhneAusgabe;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiEinzelGeliefertMitAusgabe;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiEinzelGeliefertBearbeiten;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiRechnungErstellen;
	private global::System.Windows.Forms.Button btnGutscheinAusgeben;
	private global::talteNor.WorkflowSplitButtonLieferschein btnWorkflow;
	private global::System.Windows.Forms.ContextMenuStrip cmsWorkflow;
	private global::talteNor.WorkflowSplitButtonPaket btnPaketWorkflow;
	private global::System.Windows.Forms.ContextMenuStrip cmsPaketWorkflow;
	private global::CYLATRO.Common.Forms.ListView.DataListView lvLieferscheine;
	private global::System.Windows.Forms.ContextMenuStrip cmsLieferscheine;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiLieferscheineBearbeiten;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiLieferscheineLoeschen;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiLieferscheineVersanddatenExportieren;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiLieferscheineVersanddatenStornieren;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiLieferscheineVersanddatenNachdruck;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiLieferscheineVersanddatenImportieren;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiLieferscheineAuftragBearbeiten;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiKundeOeffnen;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiLieferadresseKopieren;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiDraderioActions;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiDraderioDetailedInformation;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiGutscheineAusgeben;
	private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	private global::melveFen.Forms.Versandverwaltung.Lieferscheinliste.Forms.FilterControl ctrlFilter;
	private global::System.Windows.Forms.Label lblStatus;
	private global::System.Windows.Forms.ContextMenuStrip cmsPositionen;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiPositionenBearbeiten;
	private global::System.Windows.Forms.ContextMenuStrip cmsPakete;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiPaketeOnlineAufrufen;
	private global::System.Windows.Forms.ToolStripMenuItem meldungenAnzeigenToolStripMenuItem;
	private global::System.Windows.Forms.ToolStripMenuItem paketStornierenToolStripMenuItem;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiPaketExport;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiPaketeNachdruck;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiAllShippingLabels;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiShippingLabel;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiWarenpost;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiWarenpostInternational;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiReturnLabel;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiExportLabel;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiAuftragsbeleg;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiCodDocumentLabel;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiEnclosedReturnLabel;
	private global::System.Windows.Forms.ToolStripSeparator toolStripSeparatorCmsPakete;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiRegsiterTrackingPackage;
	private global::System.Windows.Forms.ToolStripSeparator toolStripSeparatorWorkflowPakete;
	private global::talteNor.WorkflowToolStripMenuItemPaket tsmiPaketWorkflow;
	private global::System.Windows.Forms.TableLayoutPanel tlpMeldungen;
	private global::CYLATRO.Common.Forms.ListView.DataListView lvPaketMeldungen;
	private global::System.Windows.Forms.ContextMenuStrip cmsMeldungen;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiCopyMessageToClipboard;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiBuyPrimeLabel;
	private global::System.Windows.Forms.TableLayoutPanel tlpMeldungenActions;
	private global::System.Windows.Forms.Button btnCopyMessageToCLipboard;
	private global::System.Windows.Forms.Button btnBuyPrimeLabel;
	private global::System.Windows.Forms.GroupBox gbMeldungen;
	private global::System.Windows.Forms.SplitContainer scMain;
	private global::System.Windows.Forms.SplitContainer scDetails;
	private global::System.Windows.Forms.TabControl tabControlPositionen;
	private global::System.Windows.Forms.TabPage tabPagePositionen;
	private global::System.Windows.Forms.Panel panelBottomLeft;
	private global::System.Windows.Forms.GroupBox gbPositionen;
	private global::CYLATRO.Common.Forms.ListView.DataTreeView lvPositionen;
	private global::System.Windows.Forms.TabPage tabPageCustomerSql;
	private global::System.Windows.Forms.Integration.ElementHost elementHostCustomerSql;
	private global::System.Windows.Forms.Integration.ElementHost elementHost1;
	private global::System.Windows.Forms.Panel panelBottomRight;
	private global::System.Windows.Forms.GroupBox gbPakete;
	private global::System.Windows.Forms.TableLayoutPanel tlpPakete;
	private global::CYLATRO.Common.Forms.ListView.DataListView lvPakete;
	private global::System.Windows.Forms.Button btnPaketOnlineAufrufen;
	private global::System.Windows.Forms.Button btnPaketHinzufuegen;
	private global::System.Windows.Forms.Button btnPaketEntfernen;
	private global::privaNix.SplitButton btnPaketVersanddaten;
	private global::System.Windows.Forms.ContextMenuStrip cmsPaketVersanddaten;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiPaketVersanddatenStornieren;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiPaketVersanddatenExport;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiPaketVersanddatenNachdruck;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiPaketVersanddatenRegsiterTrackingPackage;
	private global::System.Windows.Forms.Button btnPaketMeldungenAnzeigen;
	private global::System.Windows.Forms.ToolStripMenuItem tsmiLieferscheineVersanddatenNachdruckAll;
}
