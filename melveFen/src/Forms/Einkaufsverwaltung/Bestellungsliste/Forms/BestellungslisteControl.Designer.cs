namespace melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Forms
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using JetBrains.Annotations;
    using melveFen.Workflows;
    using talteNor.Actions;
    using privaNix;
    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Wawi.CustomerQueries.Contracts;
    using melveFen.Classes.ListView;
    using melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models;

    public partial class BestellungslisteControl
    {
        [NotNull]
        private IQueryTabContainerController _customerOrderQueryViewController;

        [CanBeNull]
        private BestellungslisteDataSource bestellungsliste;

        [CanBeNull]
        private PositionslisteDataSource positionsliste;

        [NotNull]
        private readonly TypedDataListView<BestellungViewModel> orders;

        [NotNull]
        private readonly TypedDataListView<BestellungPositionViewModel> orderItems;

        [NotNull]
        private readonly SimpleAction actionBestellungAnlegen;

        [CanBeNull]
        private ListViewAsyncDataManager<BestellungViewModel> bestellungenListViewManager;

        [CanBeNull]
        private ListViewAsyncDataManager<BestellungPositionViewModel> positionenListViewManager;

        [NotNull]
        public ISimpleAction ActionBestellungAnlegen => this.actionBestellungAnlegen;

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungBearbeiten { get; }

        /// <summary>Opens the delivery notices of the chosen order (the controller's ActionBestellungLieferavisOnRun); no button or menu item of the list is bound to it.</summary>
        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungLieferavis { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungLoeschen { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungDuplizieren { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungWareneingang { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungLagerAendern { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungKundenAuftragOeffnen { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungRueckstandserinnerung { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungBestaetigtSetzten { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungUnbestaetigtSetzten { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungAbschliessen { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungFreigeben { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionBestellungInBearbeitungSetzen { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionCreateEingangsrechnung { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionCreateEingangsrechnungNurGeliefert { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionNichtGelieferteAufEinkaufsliste { get; }

        [NotNull]
        public ElementAction<IList<BestellungPositionViewModel>> ActionArtikelOeffnen { get; }

        [NotNull]
        public ElementAction<IList<BestellungPositionViewModel>> ActionBestellmengeReduzieren { get; }

        [NotNull]
        public ElementAction<IList<BestellungViewModel>> ActionDraderioDetaillierteInformationOeffnen { get; }

        [NotNull]
        public ElementAction<WorkflowItems> ActionBestellungWorkflowAusfuehren;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblBestellung = new TableLayoutPanel();
            this.bestellungJumpContainer = new SplitContainer();
            this.bestellungListeAufgabenPanel = new TableLayoutPanel();
            this.lvwBestellungListe = new DataListView();
            this.nichtsParallelContextMenu = new ContextMenuStrip(this.components);
            this.nichtsParallelBestellungAnlegenToolStripMenuItem = new ToolStripMenuItem();
            this.nichtsParallelBestellungBearbeitenToolStripMenuItem = new ToolStripMenuItem();
            this.nichtsParallelBestellungÖffnenToolStripMenuItem = new ToolStripMenuItem();
            this.nichtsParallelBestellungDuplizierenToolStripMenuItem = new ToolStripMenuItem();
            this.nichtsParallelBestellungBuchenToolStripMenuItem = new ToolStripMenuItem();
            this.rückstandserinnerungenVersendenToolStripMenuItem = new ToolStripMenuItem();
            this.nichtsParallelBestellungAbschliessenToolStripMenuItem = new ToolStripMenuItem();
            this.nichtsParallelBestellungFreigebenToolStripMenuItem = new ToolStripMenuItem();
            this.nichsParallelBestellungInBearbeitungSetzenToolStripMenuItem = new ToolStripMenuItem();
            this.eingangsrechnungToolStripMenuItem = new ToolStripMenuItem();
            this.eingangsrechnungContextMenuStrip = new ContextMenuStrip(this.components);
            this.eingangsrechnungErstellenToolStripMenuItem = new ToolStripMenuItem();
            this.eingangsrechnungNurGelieferteMengenToolStripMenuItem = new ToolStripMenuItem();
            this.spltBstllgMnuSetzen = new ToolStripMenuItem();
            this.bestätigtSetztenToolStripMenuItem = new ToolStripMenuItem();
            this.unbestätigtSetztenToolStripMenuItem = new ToolStripMenuItem();
            this.lagerAendernToolStripMenuItem = new ToolStripMenuItem();
            this.kundenAuftragOeffnenToolStripMenuItem = new ToolStripMenuItem();
            this.nochNichtGelieferteMengenAufEinkaufslisteSetzenToolStripMenuItem = new ToolStripMenuItem();
            this.draderioToolStripMenuItem = new ToolStripMenuItem();
            this.nichtsParallelDetaillierteInformationenAnzeigenToolStripMenuItem = new ToolStripMenuItem();
            this.bestellungBearbeitungsPanel = new TableLayoutPanel();
            this.bearbeitungUndAufgabenPanel = new FlowLayoutPanel();
            this.btnAnlegen = new Button();
            this.btnBearbeiten = new Button();
            this.btnLöschen = new Button();
            this.btnDuplizieren = new Button();
            this.btnWareneingang = new Button();
            this.rueckstandserinnerung = new Button();
            this.btnAbschliessen = new Button();
            this.btnFreigeben = new Button();
            this.btnInBearbeitungSetzen = new Button();
            this.btnEingangsrechnung = new SplitButton(this.components);
            this.workflowSplitButton = new talteNor.WorkflowSplitButtonLieferantenbestellung(this.components);
            this.workflowContextMenuStrip = new ContextMenuStrip(this.components);
            this.tblAnzeigeHilfe = new TableLayoutPanel();
            this.lblInfo = new Label();
            this.tabBestell = new TabControl();
            this.tpgBestellPos = new TabPage();
            this.lviPos = new DataListView();
            this.positionContextMenuStrip = new ContextMenuStrip(this.components);
            this.bestellmengeReduzierenToolStripMenuItem = new ToolStripMenuItem();
            this.artikelÖffnenToolStripMenuItem = new ToolStripMenuItem();
            this.tpgBestell = new TabPage();
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.shortFilterControl = new FilterControl();
            this.ausgabe = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            this.ausgabeSplitButton1 = new SplitButton(this.components);
            this.ausgabeSplitButton2 = new SplitButton(this.components);
            this.tblBestellung.SuspendLayout();
            ((ISupportInitialize)this.bestellungJumpContainer).BeginInit();
            this.bestellungJumpContainer.Panel1.SuspendLayout();
            this.bestellungJumpContainer.Panel2.SuspendLayout();
            this.bestellungJumpContainer.SuspendLayout();
            this.bestellungListeAufgabenPanel.SuspendLayout();
            this.nichtsParallelContextMenu.SuspendLayout();
            this.eingangsrechnungContextMenuStrip.SuspendLayout();
            this.bestellungBearbeitungsPanel.SuspendLayout();
            this.bearbeitungUndAufgabenPanel.SuspendLayout();
            this.tblAnzeigeHilfe.SuspendLayout();
            this.tabBestell.SuspendLayout();
            this.tpgBestellPos.SuspendLayout();
            this.positionContextMenuStrip.SuspendLayout();
            this.tpgBestell.SuspendLayout();
            this.ausgabe.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblBestellung
            // 
            this.tblBestellung.ColumnCount = 1;
            this.tblBestellung.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblBestellung.Controls.Add(this.shortFilterControl, 0, 0);
            this.tblBestellung.Controls.Add(this.bestellungJumpContainer, 0, 1);
            this.tblBestellung.Dock = DockStyle.Fill;
            this.tblBestellung.Location = new System.Drawing.Point(0, 0);
            this.tblBestellung.Margin = new Padding(4, 5, 4, 5);
            this.tblBestellung.Name = "tblBestellung";
            this.tblBestellung.RowCount = 3;
            this.tblBestellung.RowStyles.Add(new RowStyle());
            this.tblBestellung.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblBestellung.RowStyles.Add(new RowStyle());
            this.tblBestellung.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tblBestellung.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tblBestellung.Size = new System.Drawing.Size(1594, 785);
            this.tblBestellung.TabIndex = 0;
            // 
            // bestellungJumpContainer
            // 
            this.bestellungJumpContainer.Dock = DockStyle.Fill;
            this.bestellungJumpContainer.Location = new System.Drawing.Point(4, 103);
            this.bestellungJumpContainer.Margin = new Padding(4, 5, 4, 5);
            this.bestellungJumpContainer.Name = "bestellungJumpContainer";
            this.bestellungJumpContainer.Orientation = Orientation.Horizontal;
            this.bestellungJumpContainer.Panel1.Controls.Add(this.bestellungListeAufgabenPanel);
            this.bestellungJumpContainer.Panel2.Controls.Add(this.tabBestell);
            this.bestellungJumpContainer.Panel2MinSize = 180;
            this.bestellungJumpContainer.Size = new System.Drawing.Size(1586, 677);
            this.bestellungJumpContainer.SplitterDistance = 545;
            this.bestellungJumpContainer.SplitterWidth = 6;
            this.bestellungJumpContainer.TabIndex = 16;
            // 
            // bestellungListeAufgabenPanel
            // 
            this.bestellungListeAufgabenPanel.AutoSize = true;
            this.bestellungListeAufgabenPanel.ColumnCount = 1;
            this.bestellungListeAufgabenPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.bestellungListeAufgabenPanel.Controls.Add(this.lvwBestellungListe, 0, 0);
            this.bestellungListeAufgabenPanel.Controls.Add(this.bestellungBearbeitungsPanel, 0, 1);
            this.bestellungListeAufgabenPanel.Dock = DockStyle.Fill;
            this.bestellungListeAufgabenPanel.Location = new System.Drawing.Point(0, 0);
            this.bestellungListeAufgabenPanel.Margin = new Padding(4, 5, 4, 5);
            this.bestellungListeAufgabenPanel.Name = "bestellungListeAufgabenPanel";
            this.bestellungListeAufgabenPanel.RowCount = 2;
            this.bestellungListeAufgabenPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.bestellungListeAufgabenPanel.RowStyles.Add(new RowStyle());
            this.bestellungListeAufgabenPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.bestellungListeAufgabenPanel.Size = new System.Drawing.Size(1586, 545);
            this.bestellungListeAufgabenPanel.TabIndex = 0;
            // 
            // lvwBestellungListe
            // 
            this.lvwBestellungListe.AllowRearrangingDragAndDrop = false;
            this.lvwBestellungListe.AllowSerialization = true;
            this.lvwBestellungListe.AutoSelectAddedItem = true;
            this.lvwBestellungListe.AutoSelectFirstItem = true;
            this.lvwBestellungListe.AutoSelectNextItemAfterRemoval = true;
            this.lvwBestellungListe.CheckBoxes = false;
            this.lvwBestellungListe.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.lvwBestellungListe.ContextMenuStrip = this.nichtsParallelContextMenu;
            this.lvwBestellungListe.DataMember = "";
            this.lvwBestellungListe.DataSource = null;
            this.lvwBestellungListe.Dock = DockStyle.Fill;
            this.lvwBestellungListe.EditCommand = null;
            this.lvwBestellungListe.EmptyListMessage = "";
            this.lvwBestellungListe.Filter = null;
            this.lvwBestellungListe.InfoText = null;
            this.lvwBestellungListe.IsLoading = false;
            this.lvwBestellungListe.Location = new System.Drawing.Point(6, 6);
            this.lvwBestellungListe.Margin = new Padding(6);
            this.lvwBestellungListe.MultiSelect = true;
            this.lvwBestellungListe.Name = "lvwBestellungListe";
            this.lvwBestellungListe.RemoveCommand = null;
            this.lvwBestellungListe.SelectedItem = null;
            this.lvwBestellungListe.Size = new System.Drawing.Size(1574, 411);
            this.lvwBestellungListe.TabIndex = 2;
            // 
            // nichtsParallelContextMenu
            // 
            this.nichtsParallelContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.nichtsParallelContextMenu.Items.AddRange(new ToolStripItem[]
            {
                this.nichtsParallelBestellungAnlegenToolStripMenuItem,
                this.nichtsParallelBestellungBearbeitenToolStripMenuItem,
                this.nichtsParallelBestellungÖffnenToolStripMenuItem,
                this.nichtsParallelBestellungDuplizierenToolStripMenuItem,
                this.nichtsParallelBestellungBuchenToolStripMenuItem,
                this.rückstandserinnerungenVersendenToolStripMenuItem,
                this.nichtsParallelBestellungAbschliessenToolStripMenuItem,
                this.nichtsParallelBestellungFreigebenToolStripMenuItem,
                this.nichsParallelBestellungInBearbeitungSetzenToolStripMenuItem,
                this.eingangsrechnungToolStripMenuItem,
                this.spltBstllgMnuSetzen,
                this.lagerAendernToolStripMenuItem,
                this.kundenAuftragOeffnenToolStripMenuItem,
                this.nochNichtGelieferteMengenAufEinkaufslisteSetzenToolStripMenuItem,
                this.draderioToolStripMenuItem
            });
            this.nichtsParallelContextMenu.Name = "nichtsParallelContextMenu";
            this.nichtsParallelContextMenu.Size = new System.Drawing.Size(451, 484);
            // 
            // nichtsParallelBestellungAnlegenToolStripMenuItem
            // 
            this.nichtsParallelBestellungAnlegenToolStripMenuItem.Name = "nichtsParallelBestellungAnlegenToolStripMenuItem";
            this.nichtsParallelBestellungAnlegenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.nichtsParallelBestellungAnlegenToolStripMenuItem.Text = "";
            // 
            // nichtsParallelBestellungBearbeitenToolStripMenuItem
            // 
            this.nichtsParallelBestellungBearbeitenToolStripMenuItem.Name = "nichtsParallelBestellungBearbeitenToolStripMenuItem";
            this.nichtsParallelBestellungBearbeitenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.nichtsParallelBestellungBearbeitenToolStripMenuItem.Text = "";
            // 
            // nichtsParallelBestellungÖffnenToolStripMenuItem
            // 
            this.nichtsParallelBestellungÖffnenToolStripMenuItem.Name = "nichtsParallelBestellungÖffnenToolStripMenuItem";
            this.nichtsParallelBestellungÖffnenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.nichtsParallelBestellungÖffnenToolStripMenuItem.Text = "";
            // 
            // nichtsParallelBestellungDuplizierenToolStripMenuItem
            // 
            this.nichtsParallelBestellungDuplizierenToolStripMenuItem.Name = "nichtsParallelBestellungDuplizierenToolStripMenuItem";
            this.nichtsParallelBestellungDuplizierenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.nichtsParallelBestellungDuplizierenToolStripMenuItem.Text = "";
            // 
            // nichtsParallelBestellungBuchenToolStripMenuItem
            // 
            this.nichtsParallelBestellungBuchenToolStripMenuItem.Name = "nichtsParallelBestellungBuchenToolStripMenuItem";
            this.nichtsParallelBestellungBuchenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.nichtsParallelBestellungBuchenToolStripMenuItem.Text = "";
            // 
            // rückstandserinnerungenVersendenToolStripMenuItem
            // 
            this.rückstandserinnerungenVersendenToolStripMenuItem.Name = "rückstandserinnerungenVersendenToolStripMenuItem";
            this.rückstandserinnerungenVersendenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.rückstandserinnerungenVersendenToolStripMenuItem.Text = "";
            // 
            // nichtsParallelBestellungAbschliessenToolStripMenuItem
            // 
            this.nichtsParallelBestellungAbschliessenToolStripMenuItem.Name = "nichtsParallelBestellungAbschliessenToolStripMenuItem";
            this.nichtsParallelBestellungAbschliessenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.nichtsParallelBestellungAbschliessenToolStripMenuItem.Text = "";
            // 
            // nichtsParallelBestellungFreigebenToolStripMenuItem
            // 
            this.nichtsParallelBestellungFreigebenToolStripMenuItem.Name = "nichtsParallelBestellungFreigebenToolStripMenuItem";
            this.nichtsParallelBestellungFreigebenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.nichtsParallelBestellungFreigebenToolStripMenuItem.Text = "";
            // 
            // nichsParallelBestellungInBearbeitungSetzenToolStripMenuItem
            // 
            this.nichsParallelBestellungInBearbeitungSetzenToolStripMenuItem.Name = "nichsParallelBestellungInBearbeitungSetzenToolStripMenuItem";
            this.nichsParallelBestellungInBearbeitungSetzenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.nichsParallelBestellungInBearbeitungSetzenToolStripMenuItem.Text = "";
            // 
            // eingangsrechnungToolStripMenuItem
            // 
            this.eingangsrechnungToolStripMenuItem.DropDown = this.eingangsrechnungContextMenuStrip;
            this.eingangsrechnungToolStripMenuItem.Name = "eingangsrechnungToolStripMenuItem";
            this.eingangsrechnungToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.eingangsrechnungToolStripMenuItem.Text = "";
            // 
            // eingangsrechnungContextMenuStrip
            // 
            this.eingangsrechnungContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.eingangsrechnungContextMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                this.eingangsrechnungErstellenToolStripMenuItem,
                this.eingangsrechnungNurGelieferteMengenToolStripMenuItem
            });
            this.eingangsrechnungContextMenuStrip.Name = "eingangsrechnungContextMenuStrip";
            this.eingangsrechnungContextMenuStrip.OwnerItem = this.eingangsrechnungToolStripMenuItem;
            this.eingangsrechnungContextMenuStrip.Size = new System.Drawing.Size(279, 68);
            // 
            // eingangsrechnungErstellenToolStripMenuItem
            // 
            this.eingangsrechnungErstellenToolStripMenuItem.Name = "eingangsrechnungErstellenToolStripMenuItem";
            this.eingangsrechnungErstellenToolStripMenuItem.Size = new System.Drawing.Size(278, 32);
            this.eingangsrechnungErstellenToolStripMenuItem.Text = "";
            // 
            // eingangsrechnungNurGelieferteMengenToolStripMenuItem
            // 
            this.eingangsrechnungNurGelieferteMengenToolStripMenuItem.Name = "eingangsrechnungNurGelieferteMengenToolStripMenuItem";
            this.eingangsrechnungNurGelieferteMengenToolStripMenuItem.Size = new System.Drawing.Size(278, 32);
            this.eingangsrechnungNurGelieferteMengenToolStripMenuItem.Text = "";
            // 
            // spltBstllgMnuSetzen
            // 
            this.spltBstllgMnuSetzen.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.bestätigtSetztenToolStripMenuItem,
                this.unbestätigtSetztenToolStripMenuItem
            });
            this.spltBstllgMnuSetzen.Name = "spltBstllgMnuSetzen";
            this.spltBstllgMnuSetzen.Size = new System.Drawing.Size(450, 32);
            this.spltBstllgMnuSetzen.Text = "";
            // 
            // bestätigtSetztenToolStripMenuItem
            // 
            this.bestätigtSetztenToolStripMenuItem.Name = "bestätigtSetztenToolStripMenuItem";
            this.bestätigtSetztenToolStripMenuItem.Size = new System.Drawing.Size(206, 34);
            this.bestätigtSetztenToolStripMenuItem.Text = "";
            // 
            // unbestätigtSetztenToolStripMenuItem
            // 
            this.unbestätigtSetztenToolStripMenuItem.Name = "unbestätigtSetztenToolStripMenuItem";
            this.unbestätigtSetztenToolStripMenuItem.Size = new System.Drawing.Size(206, 34);
            this.unbestätigtSetztenToolStripMenuItem.Text = "";
            // 
            // lagerAendernToolStripMenuItem
            // 
            this.lagerAendernToolStripMenuItem.Name = "lagerAendernToolStripMenuItem";
            this.lagerAendernToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.lagerAendernToolStripMenuItem.Text = "";
            // 
            // kundenAuftragOeffnenToolStripMenuItem
            // 
            this.kundenAuftragOeffnenToolStripMenuItem.Name = "kundenAuftragOeffnenToolStripMenuItem";
            this.kundenAuftragOeffnenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.kundenAuftragOeffnenToolStripMenuItem.Text = "";
            // 
            // nochNichtGelieferteMengenAufEinkaufslisteSetzenToolStripMenuItem
            // 
            this.nochNichtGelieferteMengenAufEinkaufslisteSetzenToolStripMenuItem.Name = "nochNichtGelieferteMengenAufEinkaufslisteSetzenToolStripMenuItem";
            this.nochNichtGelieferteMengenAufEinkaufslisteSetzenToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.nochNichtGelieferteMengenAufEinkaufslisteSetzenToolStripMenuItem.Text = "";
            // 
            // draderioToolStripMenuItem
            // 
            this.draderioToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.nichtsParallelDetaillierteInformationenAnzeigenToolStripMenuItem
            });
            this.draderioToolStripMenuItem.Name = "draderioToolStripMenuItem";
            this.draderioToolStripMenuItem.Size = new System.Drawing.Size(450, 32);
            this.draderioToolStripMenuItem.Text = "";
            // 
            // nichtsParallelDetaillierteInformationenAnzeigenToolStripMenuItem
            // 
            this.nichtsParallelDetaillierteInformationenAnzeigenToolStripMenuItem.Name = "nichtsParallelDetaillierteInformationenAnzeigenToolStripMenuItem";
            this.nichtsParallelDetaillierteInformationenAnzeigenToolStripMenuItem.Size = new System.Drawing.Size(315, 34);
            this.nichtsParallelDetaillierteInformationenAnzeigenToolStripMenuItem.Text = "";
            // 
            // bestellungBearbeitungsPanel
            // 
            this.bestellungBearbeitungsPanel.AutoSize = true;
            this.bestellungBearbeitungsPanel.ColumnCount = 2;
            this.bestellungBearbeitungsPanel.ColumnStyles.Add(new ColumnStyle());
            this.bestellungBearbeitungsPanel.ColumnStyles.Add(new ColumnStyle());
            this.bestellungBearbeitungsPanel.Controls.Add(this.bearbeitungUndAufgabenPanel, 0, 0);
            this.bestellungBearbeitungsPanel.Controls.Add(this.tblAnzeigeHilfe, 1, 0);
            this.bestellungBearbeitungsPanel.Dock = DockStyle.Fill;
            this.bestellungBearbeitungsPanel.Location = new System.Drawing.Point(4, 428);
            this.bestellungBearbeitungsPanel.Margin = new Padding(4, 5, 4, 5);
            this.bestellungBearbeitungsPanel.Name = "bestellungBearbeitungsPanel";
            this.bestellungBearbeitungsPanel.RowCount = 1;
            this.bestellungBearbeitungsPanel.RowStyles.Add(new RowStyle());
            this.bestellungBearbeitungsPanel.Size = new System.Drawing.Size(1578, 112);
            this.bestellungBearbeitungsPanel.TabIndex = 4;
            // 
            // bearbeitungUndAufgabenPanel
            // 
            this.bearbeitungUndAufgabenPanel.AutoSize = true;
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.btnAnlegen);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.ausgabe);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.btnBearbeiten);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.btnLöschen);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.btnDuplizieren);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.btnWareneingang);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.rueckstandserinnerung);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.btnAbschliessen);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.btnFreigeben);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.btnInBearbeitungSetzen);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.btnEingangsrechnung);
            this.bearbeitungUndAufgabenPanel.Controls.Add(this.workflowSplitButton);
            this.bearbeitungUndAufgabenPanel.Dock = DockStyle.Fill;
            this.bearbeitungUndAufgabenPanel.Location = new System.Drawing.Point(4, 5);
            this.bearbeitungUndAufgabenPanel.Margin = new Padding(4, 5, 4, 5);
            this.bearbeitungUndAufgabenPanel.Name = "bearbeitungUndAufgabenPanel";
            this.bearbeitungUndAufgabenPanel.Size = new System.Drawing.Size(1498, 102);
            this.bearbeitungUndAufgabenPanel.TabIndex = 3;
            // 
            // btnAnlegen
            // 
            this.btnAnlegen.AutoSize = true;
            this.btnAnlegen.Location = new System.Drawing.Point(4, 5);
            this.btnAnlegen.Margin = new Padding(4, 5, 4, 5);
            this.btnAnlegen.Name = "btnAnlegen";
            this.btnAnlegen.Size = new System.Drawing.Size(165, 41);
            this.btnAnlegen.TabIndex = 3;
            this.btnAnlegen.Text = "";
            this.btnAnlegen.UseVisualStyleBackColor = true;
            // 
            // btnBearbeiten
            // 
            this.btnBearbeiten.AutoSize = true;
            this.btnBearbeiten.Location = new System.Drawing.Point(354, 5);
            this.btnBearbeiten.Margin = new Padding(4, 5, 4, 5);
            this.btnBearbeiten.Name = "btnBearbeiten";
            this.btnBearbeiten.Size = new System.Drawing.Size(165, 41);
            this.btnBearbeiten.TabIndex = 5;
            this.btnBearbeiten.Text = "";
            this.btnBearbeiten.UseVisualStyleBackColor = true;
            // 
            // btnLöschen
            // 
            this.btnLöschen.AutoSize = true;
            this.btnLöschen.Location = new System.Drawing.Point(527, 5);
            this.btnLöschen.Margin = new Padding(4, 5, 4, 5);
            this.btnLöschen.Name = "btnLöschen";
            this.btnLöschen.Size = new System.Drawing.Size(165, 41);
            this.btnLöschen.TabIndex = 6;
            this.btnLöschen.Text = "";
            this.btnLöschen.UseVisualStyleBackColor = true;
            // 
            // btnDuplizieren
            // 
            this.btnDuplizieren.AutoSize = true;
            this.btnDuplizieren.Location = new System.Drawing.Point(700, 5);
            this.btnDuplizieren.Margin = new Padding(4, 5, 4, 5);
            this.btnDuplizieren.Name = "btnDuplizieren";
            this.btnDuplizieren.Size = new System.Drawing.Size(165, 41);
            this.btnDuplizieren.TabIndex = 7;
            this.btnDuplizieren.Text = "";
            this.btnDuplizieren.UseVisualStyleBackColor = true;
            // 
            // btnWareneingang
            // 
            this.btnWareneingang.AutoSize = true;
            this.btnWareneingang.Location = new System.Drawing.Point(873, 5);
            this.btnWareneingang.Margin = new Padding(4, 5, 4, 5);
            this.btnWareneingang.Name = "btnWareneingang";
            this.btnWareneingang.Size = new System.Drawing.Size(166, 41);
            this.btnWareneingang.TabIndex = 8;
            this.btnWareneingang.Text = "";
            this.btnWareneingang.UseVisualStyleBackColor = true;
            // 
            // rueckstandserinnerung
            // 
            this.rueckstandserinnerung.AutoSize = true;
            this.rueckstandserinnerung.Location = new System.Drawing.Point(1047, 5);
            this.rueckstandserinnerung.Margin = new Padding(4, 5, 4, 5);
            this.rueckstandserinnerung.Name = "rueckstandserinnerung";
            this.rueckstandserinnerung.Size = new System.Drawing.Size(242, 41);
            this.rueckstandserinnerung.TabIndex = 9;
            this.rueckstandserinnerung.Text = "";
            this.rueckstandserinnerung.UseVisualStyleBackColor = true;
            // 
            // btnAbschliessen
            // 
            this.btnAbschliessen.AutoSize = true;
            this.btnAbschliessen.Location = new System.Drawing.Point(1297, 5);
            this.btnAbschliessen.Margin = new Padding(4, 5, 4, 5);
            this.btnAbschliessen.Name = "btnAbschliessen";
            this.btnAbschliessen.Size = new System.Drawing.Size(165, 41);
            this.btnAbschliessen.TabIndex = 10;
            this.btnAbschliessen.Text = "";
            this.btnAbschliessen.UseVisualStyleBackColor = true;
            // 
            // btnFreigeben
            // 
            this.btnFreigeben.AutoSize = true;
            this.btnFreigeben.Location = new System.Drawing.Point(4, 56);
            this.btnFreigeben.Margin = new Padding(4, 5, 4, 5);
            this.btnFreigeben.Name = "btnFreigeben";
            this.btnFreigeben.Size = new System.Drawing.Size(165, 41);
            this.btnFreigeben.TabIndex = 11;
            this.btnFreigeben.Text = "";
            this.btnFreigeben.UseVisualStyleBackColor = true;
            // 
            // btnInBearbeitungSetzen
            // 
            this.btnInBearbeitungSetzen.AutoSize = true;
            this.btnInBearbeitungSetzen.Location = new System.Drawing.Point(177, 56);
            this.btnInBearbeitungSetzen.Margin = new Padding(4, 5, 4, 5);
            this.btnInBearbeitungSetzen.Name = "btnInBearbeitungSetzen";
            this.btnInBearbeitungSetzen.Size = new System.Drawing.Size(249, 41);
            this.btnInBearbeitungSetzen.TabIndex = 12;
            this.btnInBearbeitungSetzen.Text = "";
            this.btnInBearbeitungSetzen.UseVisualStyleBackColor = true;
            // 
            // btnEingangsrechnung
            // 
            this.btnEingangsrechnung.AutoSize = true;
            this.btnEingangsrechnung.ContextMenuStrip = this.eingangsrechnungContextMenuStrip;
            this.btnEingangsrechnung.Location = new System.Drawing.Point(434, 56);
            this.btnEingangsrechnung.Margin = new Padding(4, 5, 4, 5);
            this.btnEingangsrechnung.Name = "btnEingangsrechnung";
            this.btnEingangsrechnung.Size = new System.Drawing.Size(244, 41);
            this.btnEingangsrechnung.SplitMenuStrip = this.eingangsrechnungContextMenuStrip;
            this.btnEingangsrechnung.TabIndex = 13;
            this.btnEingangsrechnung.Text = "";
            this.btnEingangsrechnung.UseVisualStyleBackColor = true;
            // 
            // workflowSplitButton
            // 
            this.workflowSplitButton.AutoSize = true;
            this.workflowSplitButton.ContextMenuStrip = this.workflowContextMenuStrip;
            this.workflowSplitButton.Location = new System.Drawing.Point(686, 56);
            this.workflowSplitButton.Margin = new Padding(4, 5, 4, 5);
            this.workflowSplitButton.Name = "workflowSplitButton";
            this.workflowSplitButton.Size = new System.Drawing.Size(327, 41);
            this.workflowSplitButton.SplitMenuStrip = this.workflowContextMenuStrip;
            this.workflowSplitButton.TabIndex = 14;
            this.workflowSplitButton.Text = "";
            this.workflowSplitButton.UseVisualStyleBackColor = true;
            // 
            // workflowContextMenuStrip
            // 
            this.workflowContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.workflowContextMenuStrip.Name = "nichtsParallelContextMenu";
            this.workflowContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // tblAnzeigeHilfe
            // 
            this.tblAnzeigeHilfe.AutoSize = true;
            this.tblAnzeigeHilfe.ColumnCount = 1;
            this.tblAnzeigeHilfe.ColumnStyles.Add(new ColumnStyle());
            this.tblAnzeigeHilfe.Controls.Add(this.lblInfo, 0, 0);
            this.tblAnzeigeHilfe.Dock = DockStyle.Fill;
            this.tblAnzeigeHilfe.Location = new System.Drawing.Point(1510, 5);
            this.tblAnzeigeHilfe.Margin = new Padding(4, 5, 4, 5);
            this.tblAnzeigeHilfe.Name = "tblAnzeigeHilfe";
            this.tblAnzeigeHilfe.RowCount = 2;
            this.tblAnzeigeHilfe.RowStyles.Add(new RowStyle());
            this.tblAnzeigeHilfe.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblAnzeigeHilfe.RowStyles.Add(new RowStyle(SizeType.Absolute, 31F));
            this.tblAnzeigeHilfe.Size = new System.Drawing.Size(64, 102);
            this.tblAnzeigeHilfe.TabIndex = 6;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Dock = DockStyle.Fill;
            this.lblInfo.Location = new System.Drawing.Point(4, 0);
            this.lblInfo.Margin = new Padding(4, 0, 4, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(56, 20);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabBestell
            // 
            this.tabBestell.Controls.Add(this.tpgBestellPos);
            this.tabBestell.Controls.Add(this.tpgBestell);
            this.tabBestell.Dock = DockStyle.Fill;
            this.tabBestell.Location = new System.Drawing.Point(0, 0);
            this.tabBestell.Margin = new Padding(4, 5, 4, 5);
            this.tabBestell.Name = "tabBestell";
            this.tabBestell.SelectedIndex = 0;
            this.tabBestell.Size = new System.Drawing.Size(1586, 200);
            this.tabBestell.TabIndex = 15;
            // 
            // tpgBestellPos
            // 
            this.tpgBestellPos.Controls.Add(this.lviPos);
            this.tpgBestellPos.Location = new System.Drawing.Point(4, 29);
            this.tpgBestellPos.Margin = new Padding(4, 5, 4, 5);
            this.tpgBestellPos.Name = "tpgBestellPos";
            this.tpgBestellPos.Padding = new Padding(4, 5, 4, 5);
            this.tpgBestellPos.Size = new System.Drawing.Size(1578, 167);
            this.tpgBestellPos.TabIndex = 0;
            this.tpgBestellPos.Text = "tpgBestellPos";
            this.tpgBestellPos.UseVisualStyleBackColor = true;
            // 
            // lviPos
            // 
            this.lviPos.AllowRearrangingDragAndDrop = false;
            this.lviPos.AllowSerialization = true;
            this.lviPos.AutoSelectAddedItem = true;
            this.lviPos.AutoSelectFirstItem = true;
            this.lviPos.AutoSelectNextItemAfterRemoval = true;
            this.lviPos.CheckBoxes = false;
            this.lviPos.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.lviPos.ContextMenuStrip = this.positionContextMenuStrip;
            this.lviPos.DataMember = "";
            this.lviPos.DataSource = null;
            this.lviPos.Dock = DockStyle.Fill;
            this.lviPos.EditCommand = null;
            this.lviPos.EmptyListMessage = "";
            this.lviPos.Filter = null;
            this.lviPos.InfoText = null;
            this.lviPos.IsLoading = false;
            this.lviPos.Location = new System.Drawing.Point(4, 5);
            this.lviPos.Margin = new Padding(6);
            this.lviPos.MultiSelect = true;
            this.lviPos.Name = "lviPos";
            this.lviPos.RemoveCommand = null;
            this.lviPos.SelectedItem = null;
            this.lviPos.Size = new System.Drawing.Size(1570, 157);
            this.lviPos.TabIndex = 16;
            // 
            // positionContextMenuStrip
            // 
            this.positionContextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.positionContextMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                this.bestellmengeReduzierenToolStripMenuItem,
                this.artikelÖffnenToolStripMenuItem
            });
            this.positionContextMenuStrip.Name = "positionContextMenuStrip";
            this.positionContextMenuStrip.Size = new System.Drawing.Size(729, 68);
            this.positionContextMenuStrip.Text = "";
            // 
            // bestellmengeReduzierenToolStripMenuItem
            // 
            this.bestellmengeReduzierenToolStripMenuItem.Name = "bestellmengeReduzierenToolStripMenuItem";
            this.bestellmengeReduzierenToolStripMenuItem.Size = new System.Drawing.Size(728, 32);
            this.bestellmengeReduzierenToolStripMenuItem.Text = "";
            // 
            // artikelÖffnenToolStripMenuItem
            // 
            this.artikelÖffnenToolStripMenuItem.Name = "artikelÖffnenToolStripMenuItem";
            this.artikelÖffnenToolStripMenuItem.Size = new System.Drawing.Size(728, 32);
            this.artikelÖffnenToolStripMenuItem.Text = "";
            // 
            // tpgBestell
            // 
            this.tpgBestell.Controls.Add(this.elementHost);
            this.tpgBestell.Location = new System.Drawing.Point(4, 29);
            this.tpgBestell.Margin = new Padding(4, 5, 4, 5);
            this.tpgBestell.Name = "tpgBestell";
            this.tpgBestell.Padding = new Padding(4, 5, 4, 5);
            this.tpgBestell.Size = new System.Drawing.Size(1578, 167);
            this.tpgBestell.TabIndex = 1;
            this.tpgBestell.Text = "tpgBestell";
            this.tpgBestell.UseVisualStyleBackColor = true;
            // 
            // elementHost
            // 
            this.elementHost.Dock = DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(4, 5);
            this.elementHost.Margin = new Padding(4, 5, 4, 5);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(1570, 107);
            this.elementHost.TabIndex = 0;
            this.elementHost.Text = "";
            this.elementHost.Child = null;
            // 
            // shortFilterControl
            // 
            this.shortFilterControl.AutoSize = true;
            this.shortFilterControl.Dock = DockStyle.Fill;
            this.shortFilterControl.Location = new System.Drawing.Point(6, 6);
            this.shortFilterControl.Margin = new Padding(6);
            this.shortFilterControl.Name = "shortFilterControl";
            this.shortFilterControl.Size = new System.Drawing.Size(1582, 86);
            this.shortFilterControl.TabIndex = 17;
            // 
            // ausgabe
            // 
            this.ausgabe.Controls.Add(this.ausgabeSplitButton1);
            this.ausgabe.Controls.Add(this.ausgabeSplitButton2);
            this.ausgabe.DataSource = null;
            this.ausgabe.Location = new System.Drawing.Point(179, 6);
            this.ausgabe.Margin = new Padding(6);
            this.ausgabe.Name = "ausgabe";
            this.ausgabe.Size = new System.Drawing.Size(165, 35);
            this.ausgabe.TabIndex = 4;
            this.ausgabe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ausgabe.AusgabeDrucken += this.BestellungAusgabeAusgabeEvent;
            this.ausgabe.AusgabeExportieren += this.BestellungAusgabeAusgabeEvent;
            this.ausgabe.AusgabeFaxen += this.BestellungAusgabeAusgabeEvent;
            this.ausgabe.AusgabeMailen += this.BestellungAusgabeAusgabeEvent;
            this.ausgabe.AusgabeSpeichern += this.BestellungAusgabeAusgabeEvent;
            // 
            // ausgabeSplitButton1
            // 
            this.ausgabeSplitButton1.AutoSize = true;
            this.ausgabeSplitButton1.Dock = DockStyle.Fill;
            this.ausgabeSplitButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ausgabeSplitButton1.ImageKey = "";
            this.ausgabeSplitButton1.Location = new System.Drawing.Point(0, 0);
            this.ausgabeSplitButton1.Margin = new Padding(3, 5, 3, 5);
            this.ausgabeSplitButton1.Name = "ausgabeSplitButton1";
            this.ausgabeSplitButton1.Size = new System.Drawing.Size(165, 35);
            this.ausgabeSplitButton1.TabIndex = 1;
            this.ausgabeSplitButton1.Text = "";
            this.ausgabeSplitButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ausgabeSplitButton1.UseVisualStyleBackColor = true;
            // 
            // ausgabeSplitButton2
            // 
            this.ausgabeSplitButton2.AutoSize = true;
            this.ausgabeSplitButton2.Dock = DockStyle.Fill;
            this.ausgabeSplitButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ausgabeSplitButton2.ImageKey = "";
            this.ausgabeSplitButton2.Location = new System.Drawing.Point(0, 0);
            this.ausgabeSplitButton2.Margin = new Padding(3, 5, 3, 5);
            this.ausgabeSplitButton2.Name = "ausgabeSplitButton2";
            this.ausgabeSplitButton2.Size = new System.Drawing.Size(165, 35);
            this.ausgabeSplitButton2.TabIndex = 1;
            this.ausgabeSplitButton2.Text = "";
            this.ausgabeSplitButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ausgabeSplitButton2.UseVisualStyleBackColor = true;
            // 
            // BestellungslisteControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tblBestellung);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "BestellungslisteControl";
            this.Size = new System.Drawing.Size(1594, 785);
            this.tblBestellung.ResumeLayout(false);
            this.tblBestellung.PerformLayout();
            this.bestellungJumpContainer.Panel1.ResumeLayout(false);
            this.bestellungJumpContainer.Panel1.PerformLayout();
            this.bestellungJumpContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.bestellungJumpContainer).EndInit();
            this.bestellungJumpContainer.ResumeLayout(false);
            this.bestellungListeAufgabenPanel.ResumeLayout(false);
            this.bestellungListeAufgabenPanel.PerformLayout();
            this.nichtsParallelContextMenu.ResumeLayout(false);
            this.eingangsrechnungContextMenuStrip.ResumeLayout(false);
            this.bestellungBearbeitungsPanel.ResumeLayout(false);
            this.bestellungBearbeitungsPanel.PerformLayout();
            this.bearbeitungUndAufgabenPanel.ResumeLayout(false);
            this.bearbeitungUndAufgabenPanel.PerformLayout();
            this.tblAnzeigeHilfe.ResumeLayout(false);
            this.tblAnzeigeHilfe.PerformLayout();
            this.tabBestell.ResumeLayout(false);
            this.tpgBestellPos.ResumeLayout(false);
            this.positionContextMenuStrip.ResumeLayout(false);
            this.tpgBestell.ResumeLayout(false);
            this.ausgabe.ResumeLayout(false);
            this.ausgabe.PerformLayout();
            this.ResumeLayout(false);
        }

        [NotNull]
        public BestellungslisteControl EnableCustomListView()
        {
            this.lvwBestellungListe.ColumnGeneration = ListViewColumnGeneration.Custom;

            return this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private IContainer components;

        [NotNull]
        private TableLayoutPanel tblBestellung;

        private ContextMenuStrip positionContextMenuStrip;
        private ContextMenuStrip eingangsrechnungContextMenuStrip;
        private ContextMenuStrip workflowContextMenuStrip;
        private SplitContainer bestellungJumpContainer;
        private TableLayoutPanel bestellungListeAufgabenPanel;
        private TableLayoutPanel bestellungBearbeitungsPanel;
        private FlowLayoutPanel bearbeitungUndAufgabenPanel;
        private SplitButton btnEingangsrechnung;
        private SplitButton ausgabeSplitButton1;
        private SplitButton ausgabeSplitButton2;
        private Button btnLöschen;
        private Button btnDuplizieren;
        private Button btnBearbeiten;
        private TableLayoutPanel tblAnzeigeHilfe;
        private Label lblInfo;
        private Button btnWareneingang;
        private Button rueckstandserinnerung;
        private TabControl tabBestell;
        private TabPage tpgBestellPos;
        private TabPage tpgBestell;
        private System.Windows.Forms.Integration.ElementHost elementHost;
        private Button btnAbschliessen;
        private Button btnAnlegen;
        private Button btnInBearbeitungSetzen;
        private Button btnFreigeben;
        private DataListView lvwBestellungListe;
        private DataListView lviPos;
        private ContextMenuStrip nichtsParallelContextMenu;
        private ToolStripMenuItem nichtsParallelBestellungAnlegenToolStripMenuItem;
        private ToolStripMenuItem nichtsParallelBestellungBearbeitenToolStripMenuItem;
        private ToolStripMenuItem nichtsParallelBestellungÖffnenToolStripMenuItem;
        private ToolStripMenuItem nichtsParallelBestellungDuplizierenToolStripMenuItem;
        private ToolStripMenuItem nichtsParallelBestellungBuchenToolStripMenuItem;
        private ToolStripMenuItem rückstandserinnerungenVersendenToolStripMenuItem;
        private ToolStripMenuItem nichtsParallelBestellungAbschliessenToolStripMenuItem;
        private ToolStripMenuItem nichtsParallelBestellungFreigebenToolStripMenuItem;
        private ToolStripMenuItem nichsParallelBestellungInBearbeitungSetzenToolStripMenuItem;
        private ToolStripMenuItem eingangsrechnungErstellenToolStripMenuItem;
        private ToolStripMenuItem eingangsrechnungNurGelieferteMengenToolStripMenuItem;
        private ToolStripMenuItem eingangsrechnungToolStripMenuItem;
        private ToolStripMenuItem spltBstllgMnuSetzen;
        private ToolStripMenuItem bestätigtSetztenToolStripMenuItem;
        private ToolStripMenuItem unbestätigtSetztenToolStripMenuItem;
        private ToolStripMenuItem lagerAendernToolStripMenuItem;
        private ToolStripMenuItem kundenAuftragOeffnenToolStripMenuItem;
        private ToolStripMenuItem nochNichtGelieferteMengenAufEinkaufslisteSetzenToolStripMenuItem;
        private ToolStripMenuItem bestellmengeReduzierenToolStripMenuItem;
        private ToolStripMenuItem artikelÖffnenToolStripMenuItem;
        private ToolStripMenuItem draderioToolStripMenuItem;
        private ToolStripMenuItem nichtsParallelDetaillierteInformationenAnzeigenToolStripMenuItem;
        private talteNor.WorkflowSplitButtonLieferantenbestellung workflowSplitButton;
        private melveFen.Forms.Ausgabe.Controls.AusgabeControl ausgabe;
        private FilterControl shortFilterControl;
    }
}
