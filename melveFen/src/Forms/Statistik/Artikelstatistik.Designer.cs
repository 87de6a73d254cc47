namespace melveFen.Forms.Statistik
{
    using talteNor.cylatroForm;
    using talteNor.cylatroListViewEx;
    using privaNix;

    public partial class Artikelstatistik : cylatroForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new(typeof(Artikelstatistik));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnHeader = new System.Windows.Forms.Panel();
            this.dhHeader = new cylatroDialogHeader();
            this.pnMain = new System.Windows.Forms.Panel();
            this.tcArtikelstatistiken = new cylatroTabControl();
            this.tpVerkauf = new System.Windows.Forms.TabPage();
            this.tlpVerkauf = new System.Windows.Forms.TableLayoutPanel();
            this.subStatistikChartPanel = new System.Windows.Forms.Panel();
            this.tpRankings = new System.Windows.Forms.TabPage();
            this.tlpRankingsMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpRankingsMainZeitraum = new System.Windows.Forms.TableLayoutPanel();
            this.pnRankingsZeitraumChart = new System.Windows.Forms.Panel();
            this.gbRankingsZeitraumChart = new System.Windows.Forms.GroupBox();
            this.tlpRankingChart = new System.Windows.Forms.TableLayoutPanel();
            this.pnRankingsChartControls = new System.Windows.Forms.Panel();
            this.pbArrowUp = new System.Windows.Forms.PictureBox();
            this.lblRankingsStandDatum = new cylatroLabel();
            this.lblRankingsStand = new cylatroLabel();
            this.btnRankingverwaltung = new System.Windows.Forms.Button();
            this.cbRankingZeitraumChartTyp = new System.Windows.Forms.ComboBox();
            this.btnRankingsChartDrucken = new cylatroIconButton();
            this.btnRankingsChartSpeichern = new cylatroIconButton();
            this.btnRankingsChartVollbild = new cylatroIconButton();
            this.pnChartRankingsZeitraumContainer = new System.Windows.Forms.Panel();
            this.pnRankingsZeitraumListView = new System.Windows.Forms.Panel();
            this.gbRankingVerlaufListView = new System.Windows.Forms.GroupBox();
            this.lvRankingverlauf = new cylatroListViewEx();
            this.tlpRankingsMainGlobal = new System.Windows.Forms.TableLayoutPanel();
            this.pnRankingsGlobalUmsatz = new System.Windows.Forms.Panel();
            this.gbRankingsGesamtUmsatz = new System.Windows.Forms.GroupBox();
            this.lvRankingGesamtUmsatz = new cylatroListViewEx();
            this.pnRankingsGlobalGewinn = new System.Windows.Forms.Panel();
            this.gbRankingsGesamtGewinn = new System.Windows.Forms.GroupBox();
            this.lvRankingGesamtGewinn = new cylatroListViewEx();
            this.tpEinkauf = new System.Windows.Forms.TabPage();
            this.tlpEinkauf = new System.Windows.Forms.TableLayoutPanel();
            this.pnEKEntwicklungjeLieferantListView = new System.Windows.Forms.Panel();
            this.lvEinkaufEKEntwicklungJeLieferant = new cylatroListViewEx();
            this.tlpEinkaufMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnEinkaufspreisEntwicklung = new System.Windows.Forms.Panel();
            this.gbEinkaufspreisEntwicklung = new System.Windows.Forms.GroupBox();
            this.tlpEinkaufEKEntwicklung = new System.Windows.Forms.TableLayoutPanel();
            this.pnEinkaufEKEntwicklungChart = new System.Windows.Forms.Panel();
            this.pnEinkaufEKEntwicklungControls = new System.Windows.Forms.Panel();
            this.btnEinkaufEKEntwicklungPrint = new cylatroIconButton();
            this.btnEinkaufEKEntwicklungSave = new cylatroIconButton();
            this.btnEinkaufEKEntwicklungMaximize = new cylatroIconButton();
            this.gbEinkaufGesamtjeLieferantChart = new System.Windows.Forms.GroupBox();
            this.tlpEkEntwicklungJeLieferantChart = new System.Windows.Forms.TableLayoutPanel();
            this.pnEinkaufGesamtjeLieferantChart = new System.Windows.Forms.Panel();
            this.pnEinkaufEKEntwicklungJeLieferantControls = new System.Windows.Forms.Panel();
            this.btnEinkaufEKEntwicklungLieferantPrint = new cylatroIconButton();
            this.btnEinkaufEKEntwicklungLieferantSave = new cylatroIconButton();
            this.btnEinkaufEKEntwicklungLieferantMaximize = new cylatroIconButton();
            this.tpLager = new System.Windows.Forms.TabPage();
            this.tlpLager = new System.Windows.Forms.TableLayoutPanel();
            this.tlpLagerHeader = new System.Windows.Forms.TableLayoutPanel();
            this.gbLagerInformationen = new System.Windows.Forms.GroupBox();
            this.tlpLagerZusammenfassung = new System.Windows.Forms.TableLayoutPanel();
            this.lblLagerZeitraum = new System.Windows.Forms.Label();
            this.lblLagerGesamtWareneingangWert = new System.Windows.Forms.Label();
            this.dtpLagerFrom = new System.Windows.Forms.DateTimePicker();
            this.lblLagerGesamtWareneingang = new System.Windows.Forms.Label();
            this.lblLagerGesamtWarenausgangWert = new System.Windows.Forms.Label();
            this.lblLagerDurchschnittlichebis = new System.Windows.Forms.Label();
            this.lblLagerDurchschnittlicheWareneingangWert = new System.Windows.Forms.Label();
            this.lblLagerGesamtWarenausgang = new System.Windows.Forms.Label();
            this.dtpLagerTill = new System.Windows.Forms.DateTimePicker();
            this.lblLagerDurchschnittlicheWarenausgangWert = new System.Windows.Forms.Label();
            this.lblLagerLagerdauer = new System.Windows.Forms.Label();
            this.lblLagerDurchschnittWareneingang = new System.Windows.Forms.Label();
            this.lblLagerDurchschnittlicheLagerdauerWert = new System.Windows.Forms.Label();
            this.lblLagerDurchschnittWarenausgang = new System.Windows.Forms.Label();
            this.gbLagerMengeJeBuchungsartChart = new System.Windows.Forms.GroupBox();
            this.tlpLagerMengeJeBuchungsartChart = new System.Windows.Forms.TableLayoutPanel();
            this.pnLagerMengeJeBuchungsartChart = new System.Windows.Forms.Panel();
            this.pnLagerMengeJeBuchungsartChartControls = new System.Windows.Forms.Panel();
            this.btnLagerMengeJeBuchungsartChartPrint = new cylatroIconButton();
            this.btnLagerMengeJeBuchungsartChartSave = new cylatroIconButton();
            this.btnLagerMengeJeBuchungsartChartMaximize = new cylatroIconButton();
            this.tlpLagerFooter = new System.Windows.Forms.TableLayoutPanel();
            this.gbLagerMengeJeBuchungsartListView = new System.Windows.Forms.GroupBox();
            this.pnLagerMengeJeBuchungsartListView = new System.Windows.Forms.Panel();
            this.lvLagerMengeJeBuchungsartList = new cylatroListViewEx();
            this.tpSonstige = new System.Windows.Forms.TabPage();
            this.tlpSonstigeMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpSonstigeHeader = new System.Windows.Forms.TableLayoutPanel();
            this.pnSonstigeUmsatzNachAnrede = new System.Windows.Forms.Panel();
            this.gbSonstigeUmsatzNachAnrede = new System.Windows.Forms.GroupBox();
            this.tlpSonstigeUmsatzNachAnrede = new System.Windows.Forms.TableLayoutPanel();
            this.pnSonstigeUmsatzNachAnredeControls = new System.Windows.Forms.Panel();
            this.btnSonstigeUmsatzNachAnredePrint = new cylatroIconButton();
            this.btnSonstigeUmsatzNachAnredeSave = new cylatroIconButton();
            this.btnSonstigeUmsatzNachAnredeMaximize = new cylatroIconButton();
            this.pnSonstigeUmsatzNachAnredeChart = new System.Windows.Forms.Panel();
            this.pnSonstigeKombinationsartikel = new System.Windows.Forms.Panel();
            this.gbSonstigeKombinationsArtikel = new System.Windows.Forms.GroupBox();
            this.lvSonstigeKombinationsArtikel = new cylatroListViewEx();
            this.tlpSonstigeFooter = new System.Windows.Forms.TableLayoutPanel();
            this.pnSonstigeGlobalInformations = new System.Windows.Forms.Panel();
            this.gbSonstigeSonstigeInformationen = new System.Windows.Forms.GroupBox();
            this.lvSonstigeDurchschnittsalter = new cylatroListViewEx();
            this.pnFooter = new System.Windows.Forms.Panel();
            this.cylatroDialogFooter1 = new cylatroDialogFooter();
            this.tlpMain.SuspendLayout();
            this.pnHeader.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.tcArtikelstatistiken.SuspendLayout();
            this.tpVerkauf.SuspendLayout();
            this.tlpVerkauf.SuspendLayout();
            this.tpRankings.SuspendLayout();
            this.tlpRankingsMain.SuspendLayout();
            this.tlpRankingsMainZeitraum.SuspendLayout();
            this.pnRankingsZeitraumChart.SuspendLayout();
            this.gbRankingsZeitraumChart.SuspendLayout();
            this.tlpRankingChart.SuspendLayout();
            this.pnRankingsChartControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pbArrowUp).BeginInit();
            this.pnRankingsZeitraumListView.SuspendLayout();
            this.gbRankingVerlaufListView.SuspendLayout();
            this.tlpRankingsMainGlobal.SuspendLayout();
            this.pnRankingsGlobalUmsatz.SuspendLayout();
            this.gbRankingsGesamtUmsatz.SuspendLayout();
            this.pnRankingsGlobalGewinn.SuspendLayout();
            this.gbRankingsGesamtGewinn.SuspendLayout();
            this.tpEinkauf.SuspendLayout();
            this.tlpEinkauf.SuspendLayout();
            this.pnEKEntwicklungjeLieferantListView.SuspendLayout();
            this.tlpEinkaufMain.SuspendLayout();
            this.pnEinkaufspreisEntwicklung.SuspendLayout();
            this.gbEinkaufspreisEntwicklung.SuspendLayout();
            this.tlpEinkaufEKEntwicklung.SuspendLayout();
            this.pnEinkaufEKEntwicklungControls.SuspendLayout();
            this.gbEinkaufGesamtjeLieferantChart.SuspendLayout();
            this.tlpEkEntwicklungJeLieferantChart.SuspendLayout();
            this.pnEinkaufEKEntwicklungJeLieferantControls.SuspendLayout();
            this.tpLager.SuspendLayout();
            this.tlpLager.SuspendLayout();
            this.tlpLagerHeader.SuspendLayout();
            this.gbLagerInformationen.SuspendLayout();
            this.tlpLagerZusammenfassung.SuspendLayout();
            this.gbLagerMengeJeBuchungsartChart.SuspendLayout();
            this.tlpLagerMengeJeBuchungsartChart.SuspendLayout();
            this.pnLagerMengeJeBuchungsartChartControls.SuspendLayout();
            this.tlpLagerFooter.SuspendLayout();
            this.gbLagerMengeJeBuchungsartListView.SuspendLayout();
            this.pnLagerMengeJeBuchungsartListView.SuspendLayout();
            this.tpSonstige.SuspendLayout();
            this.tlpSonstigeMain.SuspendLayout();
            this.tlpSonstigeHeader.SuspendLayout();
            this.pnSonstigeUmsatzNachAnrede.SuspendLayout();
            this.gbSonstigeUmsatzNachAnrede.SuspendLayout();
            this.tlpSonstigeUmsatzNachAnrede.SuspendLayout();
            this.pnSonstigeUmsatzNachAnredeControls.SuspendLayout();
            this.pnSonstigeKombinationsartikel.SuspendLayout();
            this.gbSonstigeKombinationsArtikel.SuspendLayout();
            this.tlpSonstigeFooter.SuspendLayout();
            this.pnSonstigeGlobalInformations.SuspendLayout();
            this.gbSonstigeSonstigeInformationen.SuspendLayout();
            this.pnFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.pnHeader, 0, 0);
            this.tlpMain.Controls.Add(this.pnMain, 0, 1);
            this.tlpMain.Controls.Add(this.pnFooter, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpMain.Size = new System.Drawing.Size(1024, 750);
            this.tlpMain.TabIndex = 0;
            // 
            // pnHeader
            // 
            this.pnHeader.Controls.Add(this.dhHeader);
            this.pnHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnHeader.Location = new System.Drawing.Point(3, 3);
            this.pnHeader.Name = "pnHeader";
            this.pnHeader.Size = new System.Drawing.Size(1018, 44);
            this.pnHeader.TabIndex = 0;
            // 
            // dhHeader
            // 
            this.dhHeader.BackColor = System.Drawing.Color.White;
            this.dhHeader.Description = "";
            this.dhHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dhHeader.HelpText = "Dokumentation";
            this.dhHeader.HelpUrl = "";
            this.dhHeader.Location = new System.Drawing.Point(0, 0);
            this.dhHeader.Margin = new System.Windows.Forms.Padding(0);
            this.dhHeader.Name = "dhHeader";
            this.dhHeader.Size = new System.Drawing.Size(1018, 44);
            this.dhHeader.TabIndex = 0;
            this.dhHeader.Text = "Artikelstatistik";
            // 
            // pnMain
            // 
            this.pnMain.Controls.Add(this.tcArtikelstatistiken);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(0, 50);
            this.pnMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnMain.Name = "pnMain";
            this.pnMain.Size = new System.Drawing.Size(1024, 658);
            this.pnMain.TabIndex = 1;
            // 
            // tcArtikelstatistiken
            // 
            this.tcArtikelstatistiken.Controls.Add(this.tpVerkauf);
            this.tcArtikelstatistiken.Controls.Add(this.tpRankings);
            this.tcArtikelstatistiken.Controls.Add(this.tpEinkauf);
            this.tcArtikelstatistiken.Controls.Add(this.tpLager);
            this.tcArtikelstatistiken.Controls.Add(this.tpSonstige);
            this.tcArtikelstatistiken.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcArtikelstatistiken.HoverColor = System.Drawing.Color.FromArgb(224, 232, 246);
            this.tcArtikelstatistiken.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tcArtikelstatistiken.Location = new System.Drawing.Point(0, 0);
            this.tcArtikelstatistiken.Name = "tcArtikelstatistiken";
            this.tcArtikelstatistiken.Padding = new System.Drawing.Point(0, 0);
            this.tcArtikelstatistiken.SelectedColor = System.Drawing.Color.FromArgb(178, 201, 228);
            this.tcArtikelstatistiken.SelectedIndex = 0;
            this.tcArtikelstatistiken.Size = new System.Drawing.Size(1024, 658);
            this.tcArtikelstatistiken.TabIndex = 0;
            this.tcArtikelstatistiken.TextColor = System.Drawing.Color.Black;
            this.tcArtikelstatistiken.TextHoverColor = System.Drawing.Color.Black;
            this.tcArtikelstatistiken.TextSelectedColor = System.Drawing.Color.Black;
            this.tcArtikelstatistiken.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tcArtikelstatistiken_Selecting);
            // 
            // tpVerkauf
            // 
            this.tpVerkauf.Controls.Add(this.tlpVerkauf);
            this.tpVerkauf.Location = new System.Drawing.Point(4, 22);
            this.tpVerkauf.Name = "tpVerkauf";
            this.tpVerkauf.Padding = new System.Windows.Forms.Padding(3);
            this.tpVerkauf.Size = new System.Drawing.Size(1016, 632);
            this.tpVerkauf.TabIndex = 0;
            this.tpVerkauf.Text = "Verkauf";
            this.tpVerkauf.UseVisualStyleBackColor = true;
            // 
            // tlpVerkauf
            // 
            this.tlpVerkauf.ColumnCount = 1;
            this.tlpVerkauf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpVerkauf.Controls.Add(this.subStatistikChartPanel, 0, 0);
            this.tlpVerkauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVerkauf.Location = new System.Drawing.Point(3, 3);
            this.tlpVerkauf.Name = "tlpVerkauf";
            this.tlpVerkauf.RowCount = 1;
            this.tlpVerkauf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpVerkauf.Size = new System.Drawing.Size(1010, 626);
            this.tlpVerkauf.TabIndex = 0;
            // 
            // subStatistikChartPanel
            // 
            this.subStatistikChartPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subStatistikChartPanel.Location = new System.Drawing.Point(3, 3);
            this.subStatistikChartPanel.Name = "subStatistikChartPanel";
            this.subStatistikChartPanel.Size = new System.Drawing.Size(1004, 620);
            this.subStatistikChartPanel.TabIndex = 0;
            // 
            // tpRankings
            // 
            this.tpRankings.Controls.Add(this.tlpRankingsMain);
            this.tpRankings.Location = new System.Drawing.Point(4, 22);
            this.tpRankings.Name = "tpRankings";
            this.tpRankings.Padding = new System.Windows.Forms.Padding(3);
            this.tpRankings.Size = new System.Drawing.Size(1016, 632);
            this.tpRankings.TabIndex = 1;
            this.tpRankings.Text = "Ranglisten";
            this.tpRankings.UseVisualStyleBackColor = true;
            // 
            // tlpRankingsMain
            // 
            this.tlpRankingsMain.ColumnCount = 1;
            this.tlpRankingsMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRankingsMain.Controls.Add(this.tlpRankingsMainZeitraum, 0, 1);
            this.tlpRankingsMain.Controls.Add(this.tlpRankingsMainGlobal, 0, 0);
            this.tlpRankingsMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRankingsMain.Location = new System.Drawing.Point(3, 3);
            this.tlpRankingsMain.Name = "tlpRankingsMain";
            this.tlpRankingsMain.RowCount = 2;
            this.tlpRankingsMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpRankingsMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpRankingsMain.Size = new System.Drawing.Size(1010, 626);
            this.tlpRankingsMain.TabIndex = 0;
            // 
            // tlpRankingsMainZeitraum
            // 
            this.tlpRankingsMainZeitraum.ColumnCount = 1;
            this.tlpRankingsMainZeitraum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRankingsMainZeitraum.Controls.Add(this.pnRankingsZeitraumChart, 0, 0);
            this.tlpRankingsMainZeitraum.Controls.Add(this.pnRankingsZeitraumListView, 0, 1);
            this.tlpRankingsMainZeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRankingsMainZeitraum.Location = new System.Drawing.Point(3, 190);
            this.tlpRankingsMainZeitraum.Name = "tlpRankingsMainZeitraum";
            this.tlpRankingsMainZeitraum.RowCount = 2;
            this.tlpRankingsMainZeitraum.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpRankingsMainZeitraum.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpRankingsMainZeitraum.Size = new System.Drawing.Size(1004, 433);
            this.tlpRankingsMainZeitraum.TabIndex = 0;
            // 
            // pnRankingsZeitraumChart
            // 
            this.pnRankingsZeitraumChart.Controls.Add(this.gbRankingsZeitraumChart);
            this.pnRankingsZeitraumChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRankingsZeitraumChart.Location = new System.Drawing.Point(3, 3);
            this.pnRankingsZeitraumChart.Name = "pnRankingsZeitraumChart";
            this.pnRankingsZeitraumChart.Size = new System.Drawing.Size(998, 297);
            this.pnRankingsZeitraumChart.TabIndex = 0;
            // 
            // gbRankingsZeitraumChart
            // 
            this.gbRankingsZeitraumChart.Controls.Add(this.tlpRankingChart);
            this.gbRankingsZeitraumChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRankingsZeitraumChart.Location = new System.Drawing.Point(0, 0);
            this.gbRankingsZeitraumChart.Name = "gbRankingsZeitraumChart";
            this.gbRankingsZeitraumChart.Size = new System.Drawing.Size(998, 297);
            this.gbRankingsZeitraumChart.TabIndex = 0;
            this.gbRankingsZeitraumChart.TabStop = false;
            this.gbRankingsZeitraumChart.Text = "Ranglisten-Entwicklung (Anteil an Umsatz/Gewinn in %)";
            // 
            // tlpRankingChart
            // 
            this.tlpRankingChart.ColumnCount = 2;
            this.tlpRankingChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRankingChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpRankingChart.Controls.Add(this.pnRankingsChartControls, 1, 0);
            this.tlpRankingChart.Controls.Add(this.pnChartRankingsZeitraumContainer, 0, 0);
            this.tlpRankingChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRankingChart.Location = new System.Drawing.Point(3, 16);
            this.tlpRankingChart.Name = "tlpRankingChart";
            this.tlpRankingChart.RowCount = 1;
            this.tlpRankingChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRankingChart.Size = new System.Drawing.Size(992, 278);
            this.tlpRankingChart.TabIndex = 0;
            // 
            // pnRankingsChartControls
            // 
            this.pnRankingsChartControls.Controls.Add(this.pbArrowUp);
            this.pnRankingsChartControls.Controls.Add(this.lblRankingsStandDatum);
            this.pnRankingsChartControls.Controls.Add(this.lblRankingsStand);
            this.pnRankingsChartControls.Controls.Add(this.btnRankingverwaltung);
            this.pnRankingsChartControls.Controls.Add(this.cbRankingZeitraumChartTyp);
            this.pnRankingsChartControls.Controls.Add(this.btnRankingsChartDrucken);
            this.pnRankingsChartControls.Controls.Add(this.btnRankingsChartSpeichern);
            this.pnRankingsChartControls.Controls.Add(this.btnRankingsChartVollbild);
            this.pnRankingsChartControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRankingsChartControls.Location = new System.Drawing.Point(895, 3);
            this.pnRankingsChartControls.Name = "pnRankingsChartControls";
            this.pnRankingsChartControls.Size = new System.Drawing.Size(94, 272);
            this.pnRankingsChartControls.TabIndex = 0;
            // 
            // pbArrowUp
            // 
            this.pbArrowUp.Image = ((System.Drawing.Image)(resources.GetObject("pbArrowUp.Image")));
            this.pbArrowUp.InitialImage = ((System.Drawing.Image)(resources.GetObject("pbArrowUp.InitialImage")));
            this.pbArrowUp.Location = new System.Drawing.Point(28, 230);
            this.pbArrowUp.Name = "pbArrowUp";
            this.pbArrowUp.Size = new System.Drawing.Size(32, 32);
            this.pbArrowUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbArrowUp.TabIndex = 15;
            this.pbArrowUp.TabStop = false;
            // 
            // lblRankingsStandDatum
            // 
            this.lblRankingsStandDatum.BorderColor = System.Drawing.Color.Transparent;
            this.lblRankingsStandDatum.BorderWidth = 0;
            this.lblRankingsStandDatum.ForeColor = System.Drawing.Color.Black;
            this.lblRankingsStandDatum.FromColor = System.Drawing.Color.Transparent;
            this.lblRankingsStandDatum.Location = new System.Drawing.Point(3, 78);
            this.lblRankingsStandDatum.Name = "lblRankingsStandDatum";
            this.lblRankingsStandDatum.OrangeBox = false;
            this.lblRankingsStandDatum.Size = new System.Drawing.Size(91, 44);
            this.lblRankingsStandDatum.TabIndex = 14;
            this.lblRankingsStandDatum.Text = "nicht eingerichtet oder keine Daten verfügbar";
            this.lblRankingsStandDatum.ToColor = System.Drawing.Color.Transparent;
            // 
            // lblRankingsStand
            // 
            this.lblRankingsStand.AutoSize = true;
            this.lblRankingsStand.BorderColor = System.Drawing.Color.Transparent;
            this.lblRankingsStand.BorderWidth = 0;
            this.lblRankingsStand.ForeColor = System.Drawing.Color.Black;
            this.lblRankingsStand.FromColor = System.Drawing.Color.Transparent;
            this.lblRankingsStand.Location = new System.Drawing.Point(3, 65);
            this.lblRankingsStand.Name = "lblRankingsStand";
            this.lblRankingsStand.OrangeBox = false;
            this.lblRankingsStand.Size = new System.Drawing.Size(38, 13);
            this.lblRankingsStand.TabIndex = 13;
            this.lblRankingsStand.Text = "Stand:";
            this.lblRankingsStand.ToColor = System.Drawing.Color.Transparent;
            // 
            // btnRankingverwaltung
            // 
            this.btnRankingverwaltung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRankingverwaltung.BackColor = System.Drawing.SystemColors.Control;
            this.btnRankingverwaltung.Location = new System.Drawing.Point(4, 201);
            this.btnRankingverwaltung.Name = "btnRankingverwaltung";
            this.btnRankingverwaltung.Size = new System.Drawing.Size(90, 23);
            this.btnRankingverwaltung.TabIndex = 12;
            this.btnRankingverwaltung.Text = "Einrichten";
            this.btnRankingverwaltung.UseVisualStyleBackColor = true;
            this.btnRankingverwaltung.Click += new System.EventHandler(this.bnRankingverwaltung_Click);
            // 
            // cbRankingZeitraumChartTyp
            // 
            this.cbRankingZeitraumChartTyp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRankingZeitraumChartTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRankingZeitraumChartTyp.FormattingEnabled = true;
            this.cbRankingZeitraumChartTyp.Location = new System.Drawing.Point(4, 37);
            this.cbRankingZeitraumChartTyp.Name = "cbRankingZeitraumChartTyp";
            this.cbRankingZeitraumChartTyp.Size = new System.Drawing.Size(87, 21);
            this.cbRankingZeitraumChartTyp.TabIndex = 11;
            // 
            // btnRankingsChartDrucken
            // 
            this.btnRankingsChartDrucken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRankingsChartDrucken.Enabled = false;
            this.btnRankingsChartDrucken.Image = ((System.Drawing.Image)(resources.GetObject("btnRankingsChartDrucken.Image")));
            this.btnRankingsChartDrucken.Location = new System.Drawing.Point(64, 2);
            this.btnRankingsChartDrucken.Margin = new System.Windows.Forms.Padding(2);
            this.btnRankingsChartDrucken.Name = "btnRankingsChartDrucken";
            this.btnRankingsChartDrucken.Size = new System.Drawing.Size(27, 29);
            this.btnRankingsChartDrucken.TabIndex = 10;
            this.btnRankingsChartDrucken.UseVisualStyleBackColor = true;
            this.btnRankingsChartDrucken.Click += new System.EventHandler(this.btnRankingsChartDrucken_Click);
            // 
            // btnRankingsChartSpeichern
            // 
            this.btnRankingsChartSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRankingsChartSpeichern.Enabled = false;
            this.btnRankingsChartSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("btnRankingsChartSpeichern.Image")));
            this.btnRankingsChartSpeichern.Location = new System.Drawing.Point(33, 2);
            this.btnRankingsChartSpeichern.Margin = new System.Windows.Forms.Padding(2);
            this.btnRankingsChartSpeichern.Name = "btnRankingsChartSpeichern";
            this.btnRankingsChartSpeichern.Size = new System.Drawing.Size(27, 29);
            this.btnRankingsChartSpeichern.TabIndex = 9;
            this.btnRankingsChartSpeichern.UseVisualStyleBackColor = true;
            this.btnRankingsChartSpeichern.Click += new System.EventHandler(this.btnRankingsChartSpeichern_Click);
            // 
            // btnRankingsChartVollbild
            // 
            this.btnRankingsChartVollbild.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRankingsChartVollbild.Enabled = false;
            this.btnRankingsChartVollbild.Image = ((System.Drawing.Image)(resources.GetObject("btnRankingsChartVollbild.Image")));
            this.btnRankingsChartVollbild.Location = new System.Drawing.Point(2, 2);
            this.btnRankingsChartVollbild.Margin = new System.Windows.Forms.Padding(2);
            this.btnRankingsChartVollbild.Name = "btnRankingsChartVollbild";
            this.btnRankingsChartVollbild.Size = new System.Drawing.Size(27, 29);
            this.btnRankingsChartVollbild.TabIndex = 8;
            this.btnRankingsChartVollbild.UseVisualStyleBackColor = true;
            this.btnRankingsChartVollbild.Click += new System.EventHandler(this.btnRankingsChartVollbild_Click);
            // 
            // pnChartRankingsZeitraumContainer
            // 
            this.pnChartRankingsZeitraumContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnChartRankingsZeitraumContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnChartRankingsZeitraumContainer.Location = new System.Drawing.Point(3, 3);
            this.pnChartRankingsZeitraumContainer.Name = "pnChartRankingsZeitraumContainer";
            this.pnChartRankingsZeitraumContainer.Size = new System.Drawing.Size(886, 272);
            this.pnChartRankingsZeitraumContainer.TabIndex = 1;
            // 
            // pnRankingsZeitraumListView
            // 
            this.pnRankingsZeitraumListView.Controls.Add(this.gbRankingVerlaufListView);
            this.pnRankingsZeitraumListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRankingsZeitraumListView.Location = new System.Drawing.Point(3, 306);
            this.pnRankingsZeitraumListView.Name = "pnRankingsZeitraumListView";
            this.pnRankingsZeitraumListView.Size = new System.Drawing.Size(998, 124);
            this.pnRankingsZeitraumListView.TabIndex = 1;
            // 
            // gbRankingVerlaufListView
            // 
            this.gbRankingVerlaufListView.Controls.Add(this.lvRankingverlauf);
            this.gbRankingVerlaufListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRankingVerlaufListView.Location = new System.Drawing.Point(0, 0);
            this.gbRankingVerlaufListView.Name = "gbRankingVerlaufListView";
            this.gbRankingVerlaufListView.Size = new System.Drawing.Size(998, 124);
            this.gbRankingVerlaufListView.TabIndex = 0;
            this.gbRankingVerlaufListView.TabStop = false;
            this.gbRankingVerlaufListView.Text = "Ranglisten-Entwicklung (Anteil an Umsatz/Gewinn in %)";
            // 
            // lvRankingverlauf
            // 
            this.lvRankingverlauf.AllowColumnReorder = true;
            this.lvRankingverlauf.AutoEvents = true;
            this.lvRankingverlauf.AutoResizeLastColumn = false;
            this.lvRankingverlauf.DataCountSummary = "";
            this.lvRankingverlauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRankingverlauf.DontMoveEditControl = false;
            this.lvRankingverlauf.DontUseNotEditableRows = false;
            this.lvRankingverlauf.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvRankingverlauf.FilterVerunden = true;
            this.lvRankingverlauf.FullRowSelect = true;
            this.lvRankingverlauf.GridLines = true;
            this.lvRankingverlauf.HeaderImageWidth = 16;
            this.lvRankingverlauf.HelpButton = null;
            this.lvRankingverlauf.HelpURL = "http://wiki.example/";
            this.lvRankingverlauf.HelpURLMulti = null;
            this.lvRankingverlauf.HideSelection = false;
            this.lvRankingverlauf.InitalCheckedStatus = true;
            this.lvRankingverlauf.ItemHeight = 16;
            this.lvRankingverlauf.CYLATROCheckBoxes = false;
            this.lvRankingverlauf.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvRankingverlauf.cylatroObjectType = null;
            this.lvRankingverlauf.ListViewID = 0;
            this.lvRankingverlauf.Location = new System.Drawing.Point(3, 16);
            this.lvRankingverlauf.Margin = new System.Windows.Forms.Padding(0);
            this.lvRankingverlauf.Name = "lvRankingverlauf";
            this.lvRankingverlauf.RefreshAllowed = true;
            this.lvRankingverlauf.SaveButton = null;
            this.lvRankingverlauf.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvRankingverlauf.ShowEditToolTip = true;
            this.lvRankingverlauf.ShowEditToolTipDuration = 2000;
            this.lvRankingverlauf.ShowItemToolTips = true;
            this.lvRankingverlauf.Size = new System.Drawing.Size(992, 105);
            this.lvRankingverlauf.SQLFrame = null;
            this.lvRankingverlauf.SummaryControl = null;
            this.lvRankingverlauf.TabIndex = 1;
            this.lvRankingverlauf.ToggleWhiteAndGray = false;
            this.lvRankingverlauf.TopConstraintForSqlMode = 0;
            this.lvRankingverlauf.UseCompatibleStateImageBehavior = false;
            this.lvRankingverlauf.View = System.Windows.Forms.View.Details;
            this.lvRankingverlauf.VirtualMode = true;
            this.lvRankingverlauf.VisibleRows = 60;
            // 
            // tlpRankingsMainGlobal
            // 
            this.tlpRankingsMainGlobal.ColumnCount = 2;
            this.tlpRankingsMainGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpRankingsMainGlobal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpRankingsMainGlobal.Controls.Add(this.pnRankingsGlobalUmsatz, 0, 0);
            this.tlpRankingsMainGlobal.Controls.Add(this.pnRankingsGlobalGewinn, 1, 0);
            this.tlpRankingsMainGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRankingsMainGlobal.Location = new System.Drawing.Point(3, 3);
            this.tlpRankingsMainGlobal.Name = "tlpRankingsMainGlobal";
            this.tlpRankingsMainGlobal.RowCount = 1;
            this.tlpRankingsMainGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRankingsMainGlobal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.tlpRankingsMainGlobal.Size = new System.Drawing.Size(1004, 181);
            this.tlpRankingsMainGlobal.TabIndex = 1;
            // 
            // pnRankingsGlobalUmsatz
            // 
            this.pnRankingsGlobalUmsatz.Controls.Add(this.gbRankingsGesamtUmsatz);
            this.pnRankingsGlobalUmsatz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRankingsGlobalUmsatz.Location = new System.Drawing.Point(3, 3);
            this.pnRankingsGlobalUmsatz.Name = "pnRankingsGlobalUmsatz";
            this.pnRankingsGlobalUmsatz.Size = new System.Drawing.Size(496, 175);
            this.pnRankingsGlobalUmsatz.TabIndex = 0;
            // 
            // gbRankingsGesamtUmsatz
            // 
            this.gbRankingsGesamtUmsatz.Controls.Add(this.lvRankingGesamtUmsatz);
            this.gbRankingsGesamtUmsatz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRankingsGesamtUmsatz.Location = new System.Drawing.Point(0, 0);
            this.gbRankingsGesamtUmsatz.Name = "gbRankingsGesamtUmsatz";
            this.gbRankingsGesamtUmsatz.Size = new System.Drawing.Size(496, 175);
            this.gbRankingsGesamtUmsatz.TabIndex = 0;
            this.gbRankingsGesamtUmsatz.TabStop = false;
            this.gbRankingsGesamtUmsatz.Text = "Gesamt (Umsatz)";
            // 
            // lvRankingGesamtUmsatz
            // 
            this.lvRankingGesamtUmsatz.AllowColumnReorder = true;
            this.lvRankingGesamtUmsatz.AutoEvents = true;
            this.lvRankingGesamtUmsatz.AutoResizeLastColumn = false;
            this.lvRankingGesamtUmsatz.DataCountSummary = "";
            this.lvRankingGesamtUmsatz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRankingGesamtUmsatz.DontMoveEditControl = false;
            this.lvRankingGesamtUmsatz.DontUseNotEditableRows = false;
            this.lvRankingGesamtUmsatz.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvRankingGesamtUmsatz.FilterVerunden = true;
            this.lvRankingGesamtUmsatz.FullRowSelect = true;
            this.lvRankingGesamtUmsatz.GridLines = true;
            this.lvRankingGesamtUmsatz.HeaderImageWidth = 16;
            this.lvRankingGesamtUmsatz.HelpButton = null;
            this.lvRankingGesamtUmsatz.HelpURL = "http://wiki.example/";
            this.lvRankingGesamtUmsatz.HelpURLMulti = null;
            this.lvRankingGesamtUmsatz.HideSelection = false;
            this.lvRankingGesamtUmsatz.InitalCheckedStatus = true;
            this.lvRankingGesamtUmsatz.ItemHeight = 16;
            this.lvRankingGesamtUmsatz.CYLATROCheckBoxes = false;
            this.lvRankingGesamtUmsatz.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvRankingGesamtUmsatz.cylatroObjectType = null;
            this.lvRankingGesamtUmsatz.ListViewID = 0;
            this.lvRankingGesamtUmsatz.Location = new System.Drawing.Point(3, 16);
            this.lvRankingGesamtUmsatz.Margin = new System.Windows.Forms.Padding(0);
            this.lvRankingGesamtUmsatz.Name = "lvRankingGesamtUmsatz";
            this.lvRankingGesamtUmsatz.RefreshAllowed = true;
            this.lvRankingGesamtUmsatz.SaveButton = null;
            this.lvRankingGesamtUmsatz.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvRankingGesamtUmsatz.ShowEditToolTip = true;
            this.lvRankingGesamtUmsatz.ShowEditToolTipDuration = 2000;
            this.lvRankingGesamtUmsatz.ShowItemToolTips = true;
            this.lvRankingGesamtUmsatz.Size = new System.Drawing.Size(490, 156);
            this.lvRankingGesamtUmsatz.SQLFrame = null;
            this.lvRankingGesamtUmsatz.SummaryControl = null;
            this.lvRankingGesamtUmsatz.TabIndex = 0;
            this.lvRankingGesamtUmsatz.ToggleWhiteAndGray = false;
            this.lvRankingGesamtUmsatz.TopConstraintForSqlMode = 0;
            this.lvRankingGesamtUmsatz.UseCompatibleStateImageBehavior = false;
            this.lvRankingGesamtUmsatz.View = System.Windows.Forms.View.Details;
            this.lvRankingGesamtUmsatz.VirtualMode = true;
            this.lvRankingGesamtUmsatz.VisibleRows = 60;
            // 
            // pnRankingsGlobalGewinn
            // 
            this.pnRankingsGlobalGewinn.Controls.Add(this.gbRankingsGesamtGewinn);
            this.pnRankingsGlobalGewinn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRankingsGlobalGewinn.Location = new System.Drawing.Point(505, 3);
            this.pnRankingsGlobalGewinn.Name = "pnRankingsGlobalGewinn";
            this.pnRankingsGlobalGewinn.Size = new System.Drawing.Size(496, 175);
            this.pnRankingsGlobalGewinn.TabIndex = 1;
            // 
            // gbRankingsGesamtGewinn
            // 
            this.gbRankingsGesamtGewinn.Controls.Add(this.lvRankingGesamtGewinn);
            this.gbRankingsGesamtGewinn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRankingsGesamtGewinn.Location = new System.Drawing.Point(0, 0);
            this.gbRankingsGesamtGewinn.Name = "gbRankingsGesamtGewinn";
            this.gbRankingsGesamtGewinn.Size = new System.Drawing.Size(496, 175);
            this.gbRankingsGesamtGewinn.TabIndex = 0;
            this.gbRankingsGesamtGewinn.TabStop = false;
            this.gbRankingsGesamtGewinn.Text = "Gesamt (Gewinn)";
            // 
            // lvRankingGesamtGewinn
            // 
            this.lvRankingGesamtGewinn.AllowColumnReorder = true;
            this.lvRankingGesamtGewinn.AutoEvents = true;
            this.lvRankingGesamtGewinn.AutoResizeLastColumn = false;
            this.lvRankingGesamtGewinn.DataCountSummary = "";
            this.lvRankingGesamtGewinn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRankingGesamtGewinn.DontMoveEditControl = false;
            this.lvRankingGesamtGewinn.DontUseNotEditableRows = false;
            this.lvRankingGesamtGewinn.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvRankingGesamtGewinn.FilterVerunden = true;
            this.lvRankingGesamtGewinn.FullRowSelect = true;
            this.lvRankingGesamtGewinn.GridLines = true;
            this.lvRankingGesamtGewinn.HeaderImageWidth = 16;
            this.lvRankingGesamtGewinn.HelpButton = null;
            this.lvRankingGesamtGewinn.HelpURL = "http://wiki.example/";
            this.lvRankingGesamtGewinn.HelpURLMulti = null;
            this.lvRankingGesamtGewinn.HideSelection = false;
            this.lvRankingGesamtGewinn.InitalCheckedStatus = true;
            this.lvRankingGesamtGewinn.ItemHeight = 16;
            this.lvRankingGesamtGewinn.CYLATROCheckBoxes = false;
            this.lvRankingGesamtGewinn.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvRankingGesamtGewinn.cylatroObjectType = null;
            this.lvRankingGesamtGewinn.ListViewID = 0;
            this.lvRankingGesamtGewinn.Location = new System.Drawing.Point(3, 16);
            this.lvRankingGesamtGewinn.Margin = new System.Windows.Forms.Padding(0);
            this.lvRankingGesamtGewinn.Name = "lvRankingGesamtGewinn";
            this.lvRankingGesamtGewinn.RefreshAllowed = true;
            this.lvRankingGesamtGewinn.SaveButton = null;
            this.lvRankingGesamtGewinn.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lvRankingGesamtGewinn.ShowEditToolTip = true;
            this.lvRankingGesamtGewinn.ShowEditToolTipDuration = 2000;
            this.lvRankingGesamtGewinn.ShowItemToolTips = true;
            this.lvRankingGesamtGewinn.Size = new System.Drawing.Size(490, 156);
            this.lvRankingGesamtGewinn.SQLFrame = null;
            this.lvRankingGesamtGewinn.SummaryControl = null;
            this.lvRankingGesamtGewinn.TabIndex = 0;
            this.lvRankingGesamtGewinn.ToggleWhiteAndGray = false;
            this.lvRankingGesamtGewinn.TopConstraintForSqlMode = 0;
            this.lvRankingGesamtGewinn.UseCompatibleStateImageBehavior = false;
            this.lvRankingGesamtGewinn.View = System.Windows.Forms.View.Details;
            this.lvRankingGesamtGewinn.VirtualMode = true;
            this.lvRankingGesamtGewinn.VisibleRows = 60;
            // 
            // tpEinkauf
            // 
            this.tpEinkauf.Controls.Add(this.tlpEinkauf);
            this.tpEinkauf.Location = new System.Drawing.Point(4, 22);
            this.tpEinkauf.Name = "tpEinkauf";
            this.tpEinkauf.Size = new System.Drawing.Size(1016, 632);
            this.tpEinkauf.TabIndex = 2;
            this.tpEinkauf.Text = "Einkauf";
            this.tpEinkauf.UseVisualStyleBackColor = true;
            // 
            // tlpEinkauf
            // 
            this.tlpEinkauf.ColumnCount = 1;
            this.tlpEinkauf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEinkauf.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpEinkauf.Controls.Add(this.pnEKEntwicklungjeLieferantListView, 0, 1);
            this.tlpEinkauf.Controls.Add(this.tlpEinkaufMain, 0, 0);
            this.tlpEinkauf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEinkauf.Location = new System.Drawing.Point(0, 0);
            this.tlpEinkauf.Name = "tlpEinkauf";
            this.tlpEinkauf.RowCount = 2;
            this.tlpEinkauf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEinkauf.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEinkauf.Size = new System.Drawing.Size(1016, 632);
            this.tlpEinkauf.TabIndex = 0;
            // 
            // pnEKEntwicklungjeLieferantListView
            // 
            this.pnEKEntwicklungjeLieferantListView.Controls.Add(this.lvEinkaufEKEntwicklungJeLieferant);
            this.pnEKEntwicklungjeLieferantListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEKEntwicklungjeLieferantListView.Location = new System.Drawing.Point(3, 319);
            this.pnEKEntwicklungjeLieferantListView.Name = "pnEKEntwicklungjeLieferantListView";
            this.pnEKEntwicklungjeLieferantListView.Size = new System.Drawing.Size(1010, 310);
            this.pnEKEntwicklungjeLieferantListView.TabIndex = 4;
            // 
            // lvEinkaufEKEntwicklungJeLieferant
            // 
            this.lvEinkaufEKEntwicklungJeLieferant.AllowColumnReorder = true;
            this.lvEinkaufEKEntwicklungJeLieferant.AutoEvents = true;
            this.lvEinkaufEKEntwicklungJeLieferant.AutoResizeLastColumn = false;
            this.lvEinkaufEKEntwicklungJeLieferant.DataCountSummary = "";
            this.lvEinkaufEKEntwicklungJeLieferant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEinkaufEKEntwicklungJeLieferant.DontMoveEditControl = false;
            this.lvEinkaufEKEntwicklungJeLieferant.DontUseNotEditableRows = false;
            this.lvEinkaufEKEntwicklungJeLieferant.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvEinkaufEKEntwicklungJeLieferant.FilterVerunden = true;
            this.lvEinkaufEKEntwicklungJeLieferant.FullRowSelect = true;
            this.lvEinkaufEKEntwicklungJeLieferant.GridLines = true;
            this.lvEinkaufEKEntwicklungJeLieferant.HeaderImageWidth = 16;
            this.lvEinkaufEKEntwicklungJeLieferant.HelpButton = null;
            this.lvEinkaufEKEntwicklungJeLieferant.HelpURL = "http://wiki.example/";
            this.lvEinkaufEKEntwicklungJeLieferant.HelpURLMulti = null;
            this.lvEinkaufEKEntwicklungJeLieferant.HideSelection = false;
            this.lvEinkaufEKEntwicklungJeLieferant.InitalCheckedStatus = true;
            this.lvEinkaufEKEntwicklungJeLieferant.ItemHeight = 16;
            this.lvEinkaufEKEntwicklungJeLieferant.CYLATROCheckBoxes = false;
            this.lvEinkaufEKEntwicklungJeLieferant.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvEinkaufEKEntwicklungJeLieferant.cylatroObjectType = null;
            this.lvEinkaufEKEntwicklungJeLieferant.ListViewID = 0;
            this.lvEinkaufEKEntwicklungJeLieferant.Location = new System.Drawing.Point(0, 0);
            this.lvEinkaufEKEntwicklungJeLieferant.Margin = new System.Windows.Forms.Padding(0);
            this.lvEinkaufEKEntwicklungJeLieferant.Name = "lvEinkaufEKEntwicklungJeLieferant";
            this.lvEinkaufEKEntwicklungJeLieferant.RefreshAllowed = true;
            this.lvEinkaufEKEntwicklungJeLieferant.SaveButton = null;
            this.lvEinkaufEKEntwicklungJeLieferant.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Basket;
            this.lvEinkaufEKEntwicklungJeLieferant.ShowEditToolTip = true;
            this.lvEinkaufEKEntwicklungJeLieferant.ShowEditToolTipDuration = 2000;
            this.lvEinkaufEKEntwicklungJeLieferant.ShowItemToolTips = true;
            this.lvEinkaufEKEntwicklungJeLieferant.Size = new System.Drawing.Size(1010, 310);
            this.lvEinkaufEKEntwicklungJeLieferant.SQLFrame = null;
            this.lvEinkaufEKEntwicklungJeLieferant.SummaryControl = null;
            this.lvEinkaufEKEntwicklungJeLieferant.TabIndex = 0;
            this.lvEinkaufEKEntwicklungJeLieferant.ToggleWhiteAndGray = false;
            this.lvEinkaufEKEntwicklungJeLieferant.TopConstraintForSqlMode = 0;
            this.lvEinkaufEKEntwicklungJeLieferant.UseCompatibleStateImageBehavior = false;
            this.lvEinkaufEKEntwicklungJeLieferant.View = System.Windows.Forms.View.Details;
            this.lvEinkaufEKEntwicklungJeLieferant.VirtualMode = true;
            this.lvEinkaufEKEntwicklungJeLieferant.VisibleRows = 60;
            // 
            // tlpEinkaufMain
            // 
            this.tlpEinkaufMain.ColumnCount = 2;
            this.tlpEinkaufMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEinkaufMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEinkaufMain.Controls.Add(this.pnEinkaufspreisEntwicklung, 0, 0);
            this.tlpEinkaufMain.Controls.Add(this.gbEinkaufGesamtjeLieferantChart, 1, 0);
            this.tlpEinkaufMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEinkaufMain.Location = new System.Drawing.Point(3, 3);
            this.tlpEinkaufMain.Name = "tlpEinkaufMain";
            this.tlpEinkaufMain.RowCount = 1;
            this.tlpEinkaufMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEinkaufMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tlpEinkaufMain.Size = new System.Drawing.Size(1010, 310);
            this.tlpEinkaufMain.TabIndex = 1;
            // 
            // pnEinkaufspreisEntwicklung
            // 
            this.pnEinkaufspreisEntwicklung.Controls.Add(this.gbEinkaufspreisEntwicklung);
            this.pnEinkaufspreisEntwicklung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEinkaufspreisEntwicklung.Location = new System.Drawing.Point(3, 3);
            this.pnEinkaufspreisEntwicklung.Name = "pnEinkaufspreisEntwicklung";
            this.pnEinkaufspreisEntwicklung.Size = new System.Drawing.Size(499, 304);
            this.pnEinkaufspreisEntwicklung.TabIndex = 0;
            // 
            // gbEinkaufspreisEntwicklung
            // 
            this.gbEinkaufspreisEntwicklung.Controls.Add(this.tlpEinkaufEKEntwicklung);
            this.gbEinkaufspreisEntwicklung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEinkaufspreisEntwicklung.Location = new System.Drawing.Point(0, 0);
            this.gbEinkaufspreisEntwicklung.Name = "gbEinkaufspreisEntwicklung";
            this.gbEinkaufspreisEntwicklung.Size = new System.Drawing.Size(499, 304);
            this.gbEinkaufspreisEntwicklung.TabIndex = 0;
            this.gbEinkaufspreisEntwicklung.TabStop = false;
            this.gbEinkaufspreisEntwicklung.Text = "Einkaufspreis-Entwicklung";
            // 
            // tlpEinkaufEKEntwicklung
            // 
            this.tlpEinkaufEKEntwicklung.ColumnCount = 2;
            this.tlpEinkaufEKEntwicklung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEinkaufEKEntwicklung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpEinkaufEKEntwicklung.Controls.Add(this.pnEinkaufEKEntwicklungChart, 0, 0);
            this.tlpEinkaufEKEntwicklung.Controls.Add(this.pnEinkaufEKEntwicklungControls, 1, 0);
            this.tlpEinkaufEKEntwicklung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEinkaufEKEntwicklung.Location = new System.Drawing.Point(3, 16);
            this.tlpEinkaufEKEntwicklung.Name = "tlpEinkaufEKEntwicklung";
            this.tlpEinkaufEKEntwicklung.RowCount = 1;
            this.tlpEinkaufEKEntwicklung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEinkaufEKEntwicklung.Size = new System.Drawing.Size(493, 285);
            this.tlpEinkaufEKEntwicklung.TabIndex = 0;
            // 
            // pnEinkaufEKEntwicklungChart
            // 
            this.pnEinkaufEKEntwicklungChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnEinkaufEKEntwicklungChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEinkaufEKEntwicklungChart.Location = new System.Drawing.Point(3, 3);
            this.pnEinkaufEKEntwicklungChart.Name = "pnEinkaufEKEntwicklungChart";
            this.pnEinkaufEKEntwicklungChart.Size = new System.Drawing.Size(452, 279);
            this.pnEinkaufEKEntwicklungChart.TabIndex = 1;
            // 
            // pnEinkaufEKEntwicklungControls
            // 
            this.pnEinkaufEKEntwicklungControls.Controls.Add(this.btnEinkaufEKEntwicklungPrint);
            this.pnEinkaufEKEntwicklungControls.Controls.Add(this.btnEinkaufEKEntwicklungSave);
            this.pnEinkaufEKEntwicklungControls.Controls.Add(this.btnEinkaufEKEntwicklungMaximize);
            this.pnEinkaufEKEntwicklungControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEinkaufEKEntwicklungControls.Location = new System.Drawing.Point(461, 3);
            this.pnEinkaufEKEntwicklungControls.Name = "pnEinkaufEKEntwicklungControls";
            this.pnEinkaufEKEntwicklungControls.Size = new System.Drawing.Size(29, 279);
            this.pnEinkaufEKEntwicklungControls.TabIndex = 2;
            // 
            // btnEinkaufEKEntwicklungPrint
            // 
            this.btnEinkaufEKEntwicklungPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEinkaufEKEntwicklungPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnEinkaufEKEntwicklungPrint.Image")));
            this.btnEinkaufEKEntwicklungPrint.Location = new System.Drawing.Point(0, 68);
            this.btnEinkaufEKEntwicklungPrint.Margin = new System.Windows.Forms.Padding(2);
            this.btnEinkaufEKEntwicklungPrint.Name = "btnEinkaufEKEntwicklungPrint";
            this.btnEinkaufEKEntwicklungPrint.Size = new System.Drawing.Size(27, 29);
            this.btnEinkaufEKEntwicklungPrint.TabIndex = 13;
            this.btnEinkaufEKEntwicklungPrint.UseVisualStyleBackColor = true;
            this.btnEinkaufEKEntwicklungPrint.Click += new System.EventHandler(this.btnEinkaufEKEntwicklungPrint_Click);
            // 
            // btnEinkaufEKEntwicklungSave
            // 
            this.btnEinkaufEKEntwicklungSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEinkaufEKEntwicklungSave.Image = ((System.Drawing.Image)(resources.GetObject("btnEinkaufEKEntwicklungSave.Image")));
            this.btnEinkaufEKEntwicklungSave.Location = new System.Drawing.Point(0, 35);
            this.btnEinkaufEKEntwicklungSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnEinkaufEKEntwicklungSave.Name = "btnEinkaufEKEntwicklungSave";
            this.btnEinkaufEKEntwicklungSave.Size = new System.Drawing.Size(27, 29);
            this.btnEinkaufEKEntwicklungSave.TabIndex = 12;
            this.btnEinkaufEKEntwicklungSave.UseVisualStyleBackColor = true;
            this.btnEinkaufEKEntwicklungSave.Click += new System.EventHandler(this.btnEinkaufEKEntwicklungSave_Click);
            // 
            // btnEinkaufEKEntwicklungMaximize
            // 
            this.btnEinkaufEKEntwicklungMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEinkaufEKEntwicklungMaximize.Image = ((System.Drawing.Image)(resources.GetObject("btnEinkaufEKEntwicklungMaximize.Image")));
            this.btnEinkaufEKEntwicklungMaximize.Location = new System.Drawing.Point(0, 2);
            this.btnEinkaufEKEntwicklungMaximize.Margin = new System.Windows.Forms.Padding(2);
            this.btnEinkaufEKEntwicklungMaximize.Name = "btnEinkaufEKEntwicklungMaximize";
            this.btnEinkaufEKEntwicklungMaximize.Size = new System.Drawing.Size(27, 29);
            this.btnEinkaufEKEntwicklungMaximize.TabIndex = 11;
            this.btnEinkaufEKEntwicklungMaximize.UseVisualStyleBackColor = true;
            this.btnEinkaufEKEntwicklungMaximize.Click += new System.EventHandler(this.btnEinkaufEKEntwicklungMaximize_Click);
            // 
            // gbEinkaufGesamtjeLieferantChart
            // 
            this.gbEinkaufGesamtjeLieferantChart.Controls.Add(this.tlpEkEntwicklungJeLieferantChart);
            this.gbEinkaufGesamtjeLieferantChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEinkaufGesamtjeLieferantChart.Location = new System.Drawing.Point(508, 3);
            this.gbEinkaufGesamtjeLieferantChart.Name = "gbEinkaufGesamtjeLieferantChart";
            this.gbEinkaufGesamtjeLieferantChart.Size = new System.Drawing.Size(499, 304);
            this.gbEinkaufGesamtjeLieferantChart.TabIndex = 1;
            this.gbEinkaufGesamtjeLieferantChart.TabStop = false;
            this.gbEinkaufGesamtjeLieferantChart.Text = "Einkaufspreis-Entwicklung je Lieferant";
            // 
            // tlpEkEntwicklungJeLieferantChart
            // 
            this.tlpEkEntwicklungJeLieferantChart.ColumnCount = 2;
            this.tlpEkEntwicklungJeLieferantChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEkEntwicklungJeLieferantChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpEkEntwicklungJeLieferantChart.Controls.Add(this.pnEinkaufGesamtjeLieferantChart, 0, 0);
            this.tlpEkEntwicklungJeLieferantChart.Controls.Add(this.pnEinkaufEKEntwicklungJeLieferantControls, 1, 0);
            this.tlpEkEntwicklungJeLieferantChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEkEntwicklungJeLieferantChart.Location = new System.Drawing.Point(3, 16);
            this.tlpEkEntwicklungJeLieferantChart.Name = "tlpEkEntwicklungJeLieferantChart";
            this.tlpEkEntwicklungJeLieferantChart.RowCount = 1;
            this.tlpEkEntwicklungJeLieferantChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpEkEntwicklungJeLieferantChart.Size = new System.Drawing.Size(493, 285);
            this.tlpEkEntwicklungJeLieferantChart.TabIndex = 0;
            // 
            // pnEinkaufGesamtjeLieferantChart
            // 
            this.pnEinkaufGesamtjeLieferantChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnEinkaufGesamtjeLieferantChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEinkaufGesamtjeLieferantChart.Location = new System.Drawing.Point(3, 3);
            this.pnEinkaufGesamtjeLieferantChart.Name = "pnEinkaufGesamtjeLieferantChart";
            this.pnEinkaufGesamtjeLieferantChart.Size = new System.Drawing.Size(452, 279);
            this.pnEinkaufGesamtjeLieferantChart.TabIndex = 1;
            // 
            // pnEinkaufEKEntwicklungJeLieferantControls
            // 
            this.pnEinkaufEKEntwicklungJeLieferantControls.Controls.Add(this.btnEinkaufEKEntwicklungLieferantPrint);
            this.pnEinkaufEKEntwicklungJeLieferantControls.Controls.Add(this.btnEinkaufEKEntwicklungLieferantSave);
            this.pnEinkaufEKEntwicklungJeLieferantControls.Controls.Add(this.btnEinkaufEKEntwicklungLieferantMaximize);
            this.pnEinkaufEKEntwicklungJeLieferantControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEinkaufEKEntwicklungJeLieferantControls.Location = new System.Drawing.Point(461, 3);
            this.pnEinkaufEKEntwicklungJeLieferantControls.Name = "pnEinkaufEKEntwicklungJeLieferantControls";
            this.pnEinkaufEKEntwicklungJeLieferantControls.Size = new System.Drawing.Size(29, 279);
            this.pnEinkaufEKEntwicklungJeLieferantControls.TabIndex = 2;
            // 
            // btnEinkaufEKEntwicklungLieferantPrint
            // 
            this.btnEinkaufEKEntwicklungLieferantPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEinkaufEKEntwicklungLieferantPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnEinkaufEKEntwicklungLieferantPrint.Image")));
            this.btnEinkaufEKEntwicklungLieferantPrint.Location = new System.Drawing.Point(0, 68);
            this.btnEinkaufEKEntwicklungLieferantPrint.Margin = new System.Windows.Forms.Padding(2);
            this.btnEinkaufEKEntwicklungLieferantPrint.Name = "btnEinkaufEKEntwicklungLieferantPrint";
            this.btnEinkaufEKEntwicklungLieferantPrint.Size = new System.Drawing.Size(27, 29);
            this.btnEinkaufEKEntwicklungLieferantPrint.TabIndex = 16;
            this.btnEinkaufEKEntwicklungLieferantPrint.UseVisualStyleBackColor = true;
            this.btnEinkaufEKEntwicklungLieferantPrint.Click += new System.EventHandler(this.btnEinkaufEKEntwicklungLieferantPrint_Click);
            // 
            // btnEinkaufEKEntwicklungLieferantSave
            // 
            this.btnEinkaufEKEntwicklungLieferantSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEinkaufEKEntwicklungLieferantSave.Image = ((System.Drawing.Image)(resources.GetObject("btnEinkaufEKEntwicklungLieferantSave.Image")));
            this.btnEinkaufEKEntwicklungLieferantSave.Location = new System.Drawing.Point(0, 35);
            this.btnEinkaufEKEntwicklungLieferantSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnEinkaufEKEntwicklungLieferantSave.Name = "btnEinkaufEKEntwicklungLieferantSave";
            this.btnEinkaufEKEntwicklungLieferantSave.Size = new System.Drawing.Size(27, 29);
            this.btnEinkaufEKEntwicklungLieferantSave.TabIndex = 15;
            this.btnEinkaufEKEntwicklungLieferantSave.UseVisualStyleBackColor = true;
            this.btnEinkaufEKEntwicklungLieferantSave.Click += new System.EventHandler(this.btnEinkaufEKEntwicklungLieferantSave_Click);
            // 
            // btnEinkaufEKEntwicklungLieferantMaximize
            // 
            this.btnEinkaufEKEntwicklungLieferantMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEinkaufEKEntwicklungLieferantMaximize.Image = ((System.Drawing.Image)(resources.GetObject("btnEinkaufEKEntwicklungLieferantMaximize.Image")));
            this.btnEinkaufEKEntwicklungLieferantMaximize.Location = new System.Drawing.Point(0, 2);
            this.btnEinkaufEKEntwicklungLieferantMaximize.Margin = new System.Windows.Forms.Padding(2);
            this.btnEinkaufEKEntwicklungLieferantMaximize.Name = "btnEinkaufEKEntwicklungLieferantMaximize";
            this.btnEinkaufEKEntwicklungLieferantMaximize.Size = new System.Drawing.Size(27, 29);
            this.btnEinkaufEKEntwicklungLieferantMaximize.TabIndex = 14;
            this.btnEinkaufEKEntwicklungLieferantMaximize.UseVisualStyleBackColor = true;
            this.btnEinkaufEKEntwicklungLieferantMaximize.Click += new System.EventHandler(this.btnEinkaufEKEntwicklungLieferantMaximize_Click);
            // 
            // tpLager
            // 
            this.tpLager.Controls.Add(this.tlpLager);
            this.tpLager.Location = new System.Drawing.Point(4, 22);
            this.tpLager.Name = "tpLager";
            this.tpLager.Size = new System.Drawing.Size(1016, 632);
            this.tpLager.TabIndex = 3;
            this.tpLager.Text = "Lager";
            this.tpLager.UseVisualStyleBackColor = true;
            // 
            // tlpLager
            // 
            this.tlpLager.ColumnCount = 1;
            this.tlpLager.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLager.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLager.Controls.Add(this.tlpLagerHeader, 0, 0);
            this.tlpLager.Controls.Add(this.tlpLagerFooter, 0, 1);
            this.tlpLager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLager.Location = new System.Drawing.Point(0, 0);
            this.tlpLager.Name = "tlpLager";
            this.tlpLager.RowCount = 2;
            this.tlpLager.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLager.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLager.Size = new System.Drawing.Size(1016, 632);
            this.tlpLager.TabIndex = 1;
            // 
            // tlpLagerHeader
            // 
            this.tlpLagerHeader.ColumnCount = 2;
            this.tlpLagerHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.57635F));
            this.tlpLagerHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.42365F));
            this.tlpLagerHeader.Controls.Add(this.gbLagerInformationen, 0, 0);
            this.tlpLagerHeader.Controls.Add(this.gbLagerMengeJeBuchungsartChart, 0, 0);
            this.tlpLagerHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLagerHeader.Location = new System.Drawing.Point(3, 3);
            this.tlpLagerHeader.Name = "tlpLagerHeader";
            this.tlpLagerHeader.RowCount = 1;
            this.tlpLagerHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLagerHeader.Size = new System.Drawing.Size(1010, 310);
            this.tlpLagerHeader.TabIndex = 0;
            // 
            // gbLagerInformationen
            // 
            this.gbLagerInformationen.Controls.Add(this.tlpLagerZusammenfassung);
            this.gbLagerInformationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLagerInformationen.Location = new System.Drawing.Point(624, 3);
            this.gbLagerInformationen.Name = "gbLagerInformationen";
            this.gbLagerInformationen.Size = new System.Drawing.Size(383, 304);
            this.gbLagerInformationen.TabIndex = 4;
            this.gbLagerInformationen.TabStop = false;
            this.gbLagerInformationen.Text = "Informationen";
            // 
            // tlpLagerZusammenfassung
            // 
            this.tlpLagerZusammenfassung.AutoSize = true;
            this.tlpLagerZusammenfassung.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpLagerZusammenfassung.ColumnCount = 5;
            this.tlpLagerZusammenfassung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.49512F));
            this.tlpLagerZusammenfassung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.048435F));
            this.tlpLagerZusammenfassung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.63765F));
            this.tlpLagerZusammenfassung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.17851F));
            this.tlpLagerZusammenfassung.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.64028F));
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerZeitraum, 0, 0);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerGesamtWareneingangWert, 4, 5);
            this.tlpLagerZusammenfassung.Controls.Add(this.dtpLagerFrom, 2, 0);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerGesamtWareneingang, 0, 5);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerGesamtWarenausgangWert, 4, 4);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerDurchschnittlichebis, 3, 0);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerDurchschnittlicheWareneingangWert, 4, 3);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerGesamtWarenausgang, 0, 4);
            this.tlpLagerZusammenfassung.Controls.Add(this.dtpLagerTill, 4, 0);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerDurchschnittlicheWarenausgangWert, 4, 2);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerLagerdauer, 0, 1);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerDurchschnittWareneingang, 0, 3);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerDurchschnittlicheLagerdauerWert, 4, 1);
            this.tlpLagerZusammenfassung.Controls.Add(this.lblLagerDurchschnittWarenausgang, 0, 2);
            this.tlpLagerZusammenfassung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLagerZusammenfassung.Location = new System.Drawing.Point(3, 16);
            this.tlpLagerZusammenfassung.Name = "tlpLagerZusammenfassung";
            this.tlpLagerZusammenfassung.RowCount = 7;
            this.tlpLagerZusammenfassung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tlpLagerZusammenfassung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlpLagerZusammenfassung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlpLagerZusammenfassung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlpLagerZusammenfassung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlpLagerZusammenfassung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tlpLagerZusammenfassung.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpLagerZusammenfassung.Size = new System.Drawing.Size(377, 285);
            this.tlpLagerZusammenfassung.TabIndex = 25;
            // 
            // lblLagerZeitraum
            // 
            this.lblLagerZeitraum.AutoSize = true;
            this.tlpLagerZusammenfassung.SetColumnSpan(this.lblLagerZeitraum, 2);
            this.lblLagerZeitraum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLagerZeitraum.Location = new System.Drawing.Point(3, 12);
            this.lblLagerZeitraum.Margin = new System.Windows.Forms.Padding(3);
            this.lblLagerZeitraum.Name = "lblLagerZeitraum";
            this.lblLagerZeitraum.Size = new System.Drawing.Size(124, 13);
            this.lblLagerZeitraum.TabIndex = 8;
            this.lblLagerZeitraum.Text = "Zeitraum:";
            this.lblLagerZeitraum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLagerGesamtWareneingangWert
            // 
            this.lblLagerGesamtWareneingangWert.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLagerGesamtWareneingangWert.Location = new System.Drawing.Point(319, 116);
            this.lblLagerGesamtWareneingangWert.Name = "lblLagerGesamtWareneingangWert";
            this.lblLagerGesamtWareneingangWert.Size = new System.Drawing.Size(55, 22);
            this.lblLagerGesamtWareneingangWert.TabIndex = 24;
            this.lblLagerGesamtWareneingangWert.Text = "0";
            this.lblLagerGesamtWareneingangWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpLagerFrom
            // 
            this.dtpLagerFrom.BackColor = System.Drawing.Color.White;
            this.dtpLagerFrom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dtpLagerFrom.ForeColor = System.Drawing.Color.Black;
            this.dtpLagerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLagerFrom.Location = new System.Drawing.Point(133, 6);
            this.dtpLagerFrom.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.dtpLagerFrom.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpLagerFrom.Name = "dtpLagerFrom";
            this.dtpLagerFrom.Size = new System.Drawing.Size(98, 20);
            this.dtpLagerFrom.TabIndex = 12;
            // 
            // lblLagerGesamtWareneingang
            // 
            this.lblLagerGesamtWareneingang.AutoSize = true;
            this.tlpLagerZusammenfassung.SetColumnSpan(this.lblLagerGesamtWareneingang, 4);
            this.lblLagerGesamtWareneingang.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLagerGesamtWareneingang.Location = new System.Drawing.Point(3, 116);
            this.lblLagerGesamtWareneingang.Name = "lblLagerGesamtWareneingang";
            this.lblLagerGesamtWareneingang.Size = new System.Drawing.Size(117, 22);
            this.lblLagerGesamtWareneingang.TabIndex = 20;
            this.lblLagerGesamtWareneingang.Text = "Wareneingang gesamt:";
            this.lblLagerGesamtWareneingang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLagerGesamtWarenausgangWert
            // 
            this.lblLagerGesamtWarenausgangWert.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLagerGesamtWarenausgangWert.Location = new System.Drawing.Point(319, 94);
            this.lblLagerGesamtWarenausgangWert.Name = "lblLagerGesamtWarenausgangWert";
            this.lblLagerGesamtWarenausgangWert.Size = new System.Drawing.Size(55, 22);
            this.lblLagerGesamtWarenausgangWert.TabIndex = 23;
            this.lblLagerGesamtWarenausgangWert.Text = "0";
            this.lblLagerGesamtWarenausgangWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLagerDurchschnittlichebis
            // 
            this.lblLagerDurchschnittlichebis.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLagerDurchschnittlichebis.Location = new System.Drawing.Point(237, 3);
            this.lblLagerDurchschnittlichebis.Margin = new System.Windows.Forms.Padding(3);
            this.lblLagerDurchschnittlichebis.Name = "lblLagerDurchschnittlichebis";
            this.lblLagerDurchschnittlichebis.Size = new System.Drawing.Size(32, 22);
            this.lblLagerDurchschnittlichebis.TabIndex = 13;
            this.lblLagerDurchschnittlichebis.Text = "bis";
            this.lblLagerDurchschnittlichebis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLagerDurchschnittlicheWareneingangWert
            // 
            this.lblLagerDurchschnittlicheWareneingangWert.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLagerDurchschnittlicheWareneingangWert.Location = new System.Drawing.Point(291, 72);
            this.lblLagerDurchschnittlicheWareneingangWert.Name = "lblLagerDurchschnittlicheWareneingangWert";
            this.lblLagerDurchschnittlicheWareneingangWert.Size = new System.Drawing.Size(83, 22);
            this.lblLagerDurchschnittlicheWareneingangWert.TabIndex = 22;
            this.lblLagerDurchschnittlicheWareneingangWert.Text = "0";
            this.lblLagerDurchschnittlicheWareneingangWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLagerGesamtWarenausgang
            // 
            this.lblLagerGesamtWarenausgang.AutoSize = true;
            this.tlpLagerZusammenfassung.SetColumnSpan(this.lblLagerGesamtWarenausgang, 4);
            this.lblLagerGesamtWarenausgang.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLagerGesamtWarenausgang.Location = new System.Drawing.Point(3, 94);
            this.lblLagerGesamtWarenausgang.Name = "lblLagerGesamtWarenausgang";
            this.lblLagerGesamtWarenausgang.Size = new System.Drawing.Size(120, 22);
            this.lblLagerGesamtWarenausgang.TabIndex = 19;
            this.lblLagerGesamtWarenausgang.Text = "Warenausgang gesamt:";
            this.lblLagerGesamtWarenausgang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpLagerTill
            // 
            this.dtpLagerTill.BackColor = System.Drawing.Color.White;
            this.dtpLagerTill.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dtpLagerTill.ForeColor = System.Drawing.Color.Black;
            this.dtpLagerTill.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpLagerTill.Location = new System.Drawing.Point(275, 6);
            this.dtpLagerTill.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.dtpLagerTill.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpLagerTill.Name = "dtpLagerTill";
            this.dtpLagerTill.Size = new System.Drawing.Size(99, 20);
            this.dtpLagerTill.TabIndex = 14;
            // 
            // lblLagerDurchschnittlicheWarenausgangWert
            // 
            this.lblLagerDurchschnittlicheWarenausgangWert.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLagerDurchschnittlicheWarenausgangWert.Location = new System.Drawing.Point(291, 50);
            this.lblLagerDurchschnittlicheWarenausgangWert.Name = "lblLagerDurchschnittlicheWarenausgangWert";
            this.lblLagerDurchschnittlicheWarenausgangWert.Size = new System.Drawing.Size(83, 22);
            this.lblLagerDurchschnittlicheWarenausgangWert.TabIndex = 21;
            this.lblLagerDurchschnittlicheWarenausgangWert.Text = "0";
            this.lblLagerDurchschnittlicheWarenausgangWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLagerLagerdauer
            // 
            this.lblLagerLagerdauer.AutoSize = true;
            this.tlpLagerZusammenfassung.SetColumnSpan(this.lblLagerLagerdauer, 4);
            this.lblLagerLagerdauer.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLagerLagerdauer.Location = new System.Drawing.Point(3, 28);
            this.lblLagerLagerdauer.Name = "lblLagerLagerdauer";
            this.lblLagerLagerdauer.Size = new System.Drawing.Size(126, 22);
            this.lblLagerLagerdauer.TabIndex = 15;
            this.lblLagerLagerdauer.Text = "Ø Lagerdauer (in Tagen):";
            this.lblLagerLagerdauer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLagerDurchschnittWareneingang
            // 
            this.lblLagerDurchschnittWareneingang.AutoSize = true;
            this.tlpLagerZusammenfassung.SetColumnSpan(this.lblLagerDurchschnittWareneingang, 4);
            this.lblLagerDurchschnittWareneingang.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLagerDurchschnittWareneingang.Location = new System.Drawing.Point(3, 72);
            this.lblLagerDurchschnittWareneingang.Name = "lblLagerDurchschnittWareneingang";
            this.lblLagerDurchschnittWareneingang.Size = new System.Drawing.Size(137, 22);
            this.lblLagerDurchschnittWareneingang.TabIndex = 18;
            this.lblLagerDurchschnittWareneingang.Text = "Ø Wareneingang (pro Tag):";
            this.lblLagerDurchschnittWareneingang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLagerDurchschnittlicheLagerdauerWert
            // 
            this.lblLagerDurchschnittlicheLagerdauerWert.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblLagerDurchschnittlicheLagerdauerWert.Location = new System.Drawing.Point(319, 28);
            this.lblLagerDurchschnittlicheLagerdauerWert.Name = "lblLagerDurchschnittlicheLagerdauerWert";
            this.lblLagerDurchschnittlicheLagerdauerWert.Size = new System.Drawing.Size(55, 22);
            this.lblLagerDurchschnittlicheLagerdauerWert.TabIndex = 16;
            this.lblLagerDurchschnittlicheLagerdauerWert.Text = "Unendlich Tage";
            this.lblLagerDurchschnittlicheLagerdauerWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLagerDurchschnittWarenausgang
            // 
            this.lblLagerDurchschnittWarenausgang.AutoSize = true;
            this.tlpLagerZusammenfassung.SetColumnSpan(this.lblLagerDurchschnittWarenausgang, 4);
            this.lblLagerDurchschnittWarenausgang.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLagerDurchschnittWarenausgang.Location = new System.Drawing.Point(3, 50);
            this.lblLagerDurchschnittWarenausgang.Name = "lblLagerDurchschnittWarenausgang";
            this.lblLagerDurchschnittWarenausgang.Size = new System.Drawing.Size(140, 22);
            this.lblLagerDurchschnittWarenausgang.TabIndex = 17;
            this.lblLagerDurchschnittWarenausgang.Text = "Ø Warenausgang (pro Tag):";
            this.lblLagerDurchschnittWarenausgang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbLagerMengeJeBuchungsartChart
            // 
            this.gbLagerMengeJeBuchungsartChart.Controls.Add(this.tlpLagerMengeJeBuchungsartChart);
            this.gbLagerMengeJeBuchungsartChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLagerMengeJeBuchungsartChart.Location = new System.Drawing.Point(3, 3);
            this.gbLagerMengeJeBuchungsartChart.Name = "gbLagerMengeJeBuchungsartChart";
            this.gbLagerMengeJeBuchungsartChart.Size = new System.Drawing.Size(615, 304);
            this.gbLagerMengeJeBuchungsartChart.TabIndex = 3;
            this.gbLagerMengeJeBuchungsartChart.TabStop = false;
            this.gbLagerMengeJeBuchungsartChart.Text = "Menge je Buchungsart";
            // 
            // tlpLagerMengeJeBuchungsartChart
            // 
            this.tlpLagerMengeJeBuchungsartChart.ColumnCount = 2;
            this.tlpLagerMengeJeBuchungsartChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLagerMengeJeBuchungsartChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpLagerMengeJeBuchungsartChart.Controls.Add(this.pnLagerMengeJeBuchungsartChart, 0, 0);
            this.tlpLagerMengeJeBuchungsartChart.Controls.Add(this.pnLagerMengeJeBuchungsartChartControls, 1, 0);
            this.tlpLagerMengeJeBuchungsartChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLagerMengeJeBuchungsartChart.Location = new System.Drawing.Point(3, 16);
            this.tlpLagerMengeJeBuchungsartChart.Name = "tlpLagerMengeJeBuchungsartChart";
            this.tlpLagerMengeJeBuchungsartChart.RowCount = 1;
            this.tlpLagerMengeJeBuchungsartChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLagerMengeJeBuchungsartChart.Size = new System.Drawing.Size(609, 285);
            this.tlpLagerMengeJeBuchungsartChart.TabIndex = 0;
            // 
            // pnLagerMengeJeBuchungsartChart
            // 
            this.pnLagerMengeJeBuchungsartChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnLagerMengeJeBuchungsartChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLagerMengeJeBuchungsartChart.Location = new System.Drawing.Point(3, 3);
            this.pnLagerMengeJeBuchungsartChart.Name = "pnLagerMengeJeBuchungsartChart";
            this.pnLagerMengeJeBuchungsartChart.Size = new System.Drawing.Size(568, 279);
            this.pnLagerMengeJeBuchungsartChart.TabIndex = 0;
            // 
            // pnLagerMengeJeBuchungsartChartControls
            // 
            this.pnLagerMengeJeBuchungsartChartControls.Controls.Add(this.btnLagerMengeJeBuchungsartChartPrint);
            this.pnLagerMengeJeBuchungsartChartControls.Controls.Add(this.btnLagerMengeJeBuchungsartChartSave);
            this.pnLagerMengeJeBuchungsartChartControls.Controls.Add(this.btnLagerMengeJeBuchungsartChartMaximize);
            this.pnLagerMengeJeBuchungsartChartControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLagerMengeJeBuchungsartChartControls.Location = new System.Drawing.Point(577, 3);
            this.pnLagerMengeJeBuchungsartChartControls.Name = "pnLagerMengeJeBuchungsartChartControls";
            this.pnLagerMengeJeBuchungsartChartControls.Size = new System.Drawing.Size(29, 279);
            this.pnLagerMengeJeBuchungsartChartControls.TabIndex = 1;
            // 
            // btnLagerMengeJeBuchungsartChartPrint
            // 
            this.btnLagerMengeJeBuchungsartChartPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLagerMengeJeBuchungsartChartPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnLagerMengeJeBuchungsartChartPrint.Image")));
            this.btnLagerMengeJeBuchungsartChartPrint.Location = new System.Drawing.Point(2, 67);
            this.btnLagerMengeJeBuchungsartChartPrint.Margin = new System.Windows.Forms.Padding(2);
            this.btnLagerMengeJeBuchungsartChartPrint.Name = "btnLagerMengeJeBuchungsartChartPrint";
            this.btnLagerMengeJeBuchungsartChartPrint.Size = new System.Drawing.Size(27, 29);
            this.btnLagerMengeJeBuchungsartChartPrint.TabIndex = 19;
            this.btnLagerMengeJeBuchungsartChartPrint.UseVisualStyleBackColor = true;
            this.btnLagerMengeJeBuchungsartChartPrint.Click += new System.EventHandler(this.btnLagerMengeJeBuchungsartChartPrint_Click);
            // 
            // btnLagerMengeJeBuchungsartChartSave
            // 
            this.btnLagerMengeJeBuchungsartChartSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLagerMengeJeBuchungsartChartSave.Image = ((System.Drawing.Image)(resources.GetObject("btnLagerMengeJeBuchungsartChartSave.Image")));
            this.btnLagerMengeJeBuchungsartChartSave.Location = new System.Drawing.Point(2, 34);
            this.btnLagerMengeJeBuchungsartChartSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnLagerMengeJeBuchungsartChartSave.Name = "btnLagerMengeJeBuchungsartChartSave";
            this.btnLagerMengeJeBuchungsartChartSave.Size = new System.Drawing.Size(27, 29);
            this.btnLagerMengeJeBuchungsartChartSave.TabIndex = 18;
            this.btnLagerMengeJeBuchungsartChartSave.UseVisualStyleBackColor = true;
            this.btnLagerMengeJeBuchungsartChartSave.Click += new System.EventHandler(this.btnLagerMengeJeBuchungsartChartSave_Click);
            // 
            // btnLagerMengeJeBuchungsartChartMaximize
            // 
            this.btnLagerMengeJeBuchungsartChartMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLagerMengeJeBuchungsartChartMaximize.Image = ((System.Drawing.Image)(resources.GetObject("btnLagerMengeJeBuchungsartChartMaximize.Image")));
            this.btnLagerMengeJeBuchungsartChartMaximize.Location = new System.Drawing.Point(2, 2);
            this.btnLagerMengeJeBuchungsartChartMaximize.Margin = new System.Windows.Forms.Padding(2);
            this.btnLagerMengeJeBuchungsartChartMaximize.Name = "btnLagerMengeJeBuchungsartChartMaximize";
            this.btnLagerMengeJeBuchungsartChartMaximize.Size = new System.Drawing.Size(27, 29);
            this.btnLagerMengeJeBuchungsartChartMaximize.TabIndex = 17;
            this.btnLagerMengeJeBuchungsartChartMaximize.UseVisualStyleBackColor = true;
            this.btnLagerMengeJeBuchungsartChartMaximize.Click += new System.EventHandler(this.btnLagerMengeJeBuchungsartChartMaximize_Click);
            // 
            // tlpLagerFooter
            // 
            this.tlpLagerFooter.ColumnCount = 1;
            this.tlpLagerFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLagerFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpLagerFooter.Controls.Add(this.gbLagerMengeJeBuchungsartListView, 0, 0);
            this.tlpLagerFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLagerFooter.Location = new System.Drawing.Point(3, 319);
            this.tlpLagerFooter.Name = "tlpLagerFooter";
            this.tlpLagerFooter.RowCount = 1;
            this.tlpLagerFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLagerFooter.Size = new System.Drawing.Size(1010, 310);
            this.tlpLagerFooter.TabIndex = 1;
            // 
            // gbLagerMengeJeBuchungsartListView
            // 
            this.gbLagerMengeJeBuchungsartListView.Controls.Add(this.pnLagerMengeJeBuchungsartListView);
            this.gbLagerMengeJeBuchungsartListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLagerMengeJeBuchungsartListView.Location = new System.Drawing.Point(3, 3);
            this.gbLagerMengeJeBuchungsartListView.Name = "gbLagerMengeJeBuchungsartListView";
            this.gbLagerMengeJeBuchungsartListView.Size = new System.Drawing.Size(1004, 304);
            this.gbLagerMengeJeBuchungsartListView.TabIndex = 4;
            this.gbLagerMengeJeBuchungsartListView.TabStop = false;
            this.gbLagerMengeJeBuchungsartListView.Text = "Menge je Buchungsart";
            // 
            // pnLagerMengeJeBuchungsartListView
            // 
            this.pnLagerMengeJeBuchungsartListView.Controls.Add(this.lvLagerMengeJeBuchungsartList);
            this.pnLagerMengeJeBuchungsartListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnLagerMengeJeBuchungsartListView.Location = new System.Drawing.Point(3, 16);
            this.pnLagerMengeJeBuchungsartListView.Name = "pnLagerMengeJeBuchungsartListView";
            this.pnLagerMengeJeBuchungsartListView.Size = new System.Drawing.Size(998, 285);
            this.pnLagerMengeJeBuchungsartListView.TabIndex = 0;
            // 
            // lvLagerMengeJeBuchungsartList
            // 
            this.lvLagerMengeJeBuchungsartList.AllowColumnReorder = true;
            this.lvLagerMengeJeBuchungsartList.AutoEvents = true;
            this.lvLagerMengeJeBuchungsartList.AutoResizeLastColumn = false;
            this.lvLagerMengeJeBuchungsartList.DataCountSummary = "";
            this.lvLagerMengeJeBuchungsartList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLagerMengeJeBuchungsartList.DontMoveEditControl = false;
            this.lvLagerMengeJeBuchungsartList.DontUseNotEditableRows = false;
            this.lvLagerMengeJeBuchungsartList.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvLagerMengeJeBuchungsartList.FilterVerunden = true;
            this.lvLagerMengeJeBuchungsartList.FullRowSelect = true;
            this.lvLagerMengeJeBuchungsartList.GridLines = true;
            this.lvLagerMengeJeBuchungsartList.HeaderImageWidth = 16;
            this.lvLagerMengeJeBuchungsartList.HelpButton = null;
            this.lvLagerMengeJeBuchungsartList.HelpURL = "http://wiki.example/";
            this.lvLagerMengeJeBuchungsartList.HelpURLMulti = null;
            this.lvLagerMengeJeBuchungsartList.HideSelection = false;
            this.lvLagerMengeJeBuchungsartList.InitalCheckedStatus = true;
            this.lvLagerMengeJeBuchungsartList.ItemHeight = 16;
            this.lvLagerMengeJeBuchungsartList.CYLATROCheckBoxes = false;
            this.lvLagerMengeJeBuchungsartList.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvLagerMengeJeBuchungsartList.cylatroObjectType = null;
            this.lvLagerMengeJeBuchungsartList.ListViewID = 0;
            this.lvLagerMengeJeBuchungsartList.Location = new System.Drawing.Point(0, 0);
            this.lvLagerMengeJeBuchungsartList.Margin = new System.Windows.Forms.Padding(0);
            this.lvLagerMengeJeBuchungsartList.Name = "lvLagerMengeJeBuchungsartList";
            this.lvLagerMengeJeBuchungsartList.RefreshAllowed = true;
            this.lvLagerMengeJeBuchungsartList.SaveButton = null;
            this.lvLagerMengeJeBuchungsartList.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Basket;
            this.lvLagerMengeJeBuchungsartList.ShowEditToolTip = true;
            this.lvLagerMengeJeBuchungsartList.ShowEditToolTipDuration = 2000;
            this.lvLagerMengeJeBuchungsartList.ShowItemToolTips = true;
            this.lvLagerMengeJeBuchungsartList.Size = new System.Drawing.Size(998, 285);
            this.lvLagerMengeJeBuchungsartList.SQLFrame = null;
            this.lvLagerMengeJeBuchungsartList.SummaryControl = null;
            this.lvLagerMengeJeBuchungsartList.TabIndex = 1;
            this.lvLagerMengeJeBuchungsartList.ToggleWhiteAndGray = false;
            this.lvLagerMengeJeBuchungsartList.TopConstraintForSqlMode = 0;
            this.lvLagerMengeJeBuchungsartList.UseCompatibleStateImageBehavior = false;
            this.lvLagerMengeJeBuchungsartList.View = System.Windows.Forms.View.Details;
            this.lvLagerMengeJeBuchungsartList.VirtualMode = true;
            this.lvLagerMengeJeBuchungsartList.VisibleRows = 60;
            // 
            // tpSonstige
            // 
            this.tpSonstige.Controls.Add(this.tlpSonstigeMain);
            this.tpSonstige.Location = new System.Drawing.Point(4, 22);
            this.tpSonstige.Name = "tpSonstige";
            this.tpSonstige.Size = new System.Drawing.Size(1016, 632);
            this.tpSonstige.TabIndex = 4;
            this.tpSonstige.Text = "Sonstige";
            this.tpSonstige.UseVisualStyleBackColor = true;
            // 
            // tlpSonstigeMain
            // 
            this.tlpSonstigeMain.ColumnCount = 1;
            this.tlpSonstigeMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSonstigeMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSonstigeMain.Controls.Add(this.tlpSonstigeHeader, 0, 0);
            this.tlpSonstigeMain.Controls.Add(this.tlpSonstigeFooter, 0, 1);
            this.tlpSonstigeMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSonstigeMain.Location = new System.Drawing.Point(0, 0);
            this.tlpSonstigeMain.Name = "tlpSonstigeMain";
            this.tlpSonstigeMain.RowCount = 2;
            this.tlpSonstigeMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSonstigeMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSonstigeMain.Size = new System.Drawing.Size(1016, 632);
            this.tlpSonstigeMain.TabIndex = 0;
            // 
            // tlpSonstigeHeader
            // 
            this.tlpSonstigeHeader.ColumnCount = 2;
            this.tlpSonstigeHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSonstigeHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSonstigeHeader.Controls.Add(this.pnSonstigeUmsatzNachAnrede, 0, 0);
            this.tlpSonstigeHeader.Controls.Add(this.pnSonstigeKombinationsartikel, 1, 0);
            this.tlpSonstigeHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSonstigeHeader.Location = new System.Drawing.Point(3, 3);
            this.tlpSonstigeHeader.Name = "tlpSonstigeHeader";
            this.tlpSonstigeHeader.RowCount = 1;
            this.tlpSonstigeHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSonstigeHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tlpSonstigeHeader.Size = new System.Drawing.Size(1010, 310);
            this.tlpSonstigeHeader.TabIndex = 0;
            // 
            // pnSonstigeUmsatzNachAnrede
            // 
            this.pnSonstigeUmsatzNachAnrede.Controls.Add(this.gbSonstigeUmsatzNachAnrede);
            this.pnSonstigeUmsatzNachAnrede.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSonstigeUmsatzNachAnrede.Location = new System.Drawing.Point(3, 3);
            this.pnSonstigeUmsatzNachAnrede.Name = "pnSonstigeUmsatzNachAnrede";
            this.pnSonstigeUmsatzNachAnrede.Size = new System.Drawing.Size(499, 304);
            this.pnSonstigeUmsatzNachAnrede.TabIndex = 0;
            // 
            // gbSonstigeUmsatzNachAnrede
            // 
            this.gbSonstigeUmsatzNachAnrede.Controls.Add(this.tlpSonstigeUmsatzNachAnrede);
            this.gbSonstigeUmsatzNachAnrede.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSonstigeUmsatzNachAnrede.Location = new System.Drawing.Point(0, 0);
            this.gbSonstigeUmsatzNachAnrede.Name = "gbSonstigeUmsatzNachAnrede";
            this.gbSonstigeUmsatzNachAnrede.Size = new System.Drawing.Size(499, 304);
            this.gbSonstigeUmsatzNachAnrede.TabIndex = 0;
            this.gbSonstigeUmsatzNachAnrede.TabStop = false;
            this.gbSonstigeUmsatzNachAnrede.Text = "Umsatz nach Kunden-Anrede";
            // 
            // tlpSonstigeUmsatzNachAnrede
            // 
            this.tlpSonstigeUmsatzNachAnrede.ColumnCount = 2;
            this.tlpSonstigeUmsatzNachAnrede.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSonstigeUmsatzNachAnrede.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpSonstigeUmsatzNachAnrede.Controls.Add(this.pnSonstigeUmsatzNachAnredeControls, 1, 0);
            this.tlpSonstigeUmsatzNachAnrede.Controls.Add(this.pnSonstigeUmsatzNachAnredeChart, 0, 0);
            this.tlpSonstigeUmsatzNachAnrede.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSonstigeUmsatzNachAnrede.Location = new System.Drawing.Point(3, 16);
            this.tlpSonstigeUmsatzNachAnrede.Name = "tlpSonstigeUmsatzNachAnrede";
            this.tlpSonstigeUmsatzNachAnrede.RowCount = 1;
            this.tlpSonstigeUmsatzNachAnrede.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSonstigeUmsatzNachAnrede.Size = new System.Drawing.Size(493, 285);
            this.tlpSonstigeUmsatzNachAnrede.TabIndex = 0;
            // 
            // pnSonstigeUmsatzNachAnredeControls
            // 
            this.pnSonstigeUmsatzNachAnredeControls.Controls.Add(this.btnSonstigeUmsatzNachAnredePrint);
            this.pnSonstigeUmsatzNachAnredeControls.Controls.Add(this.btnSonstigeUmsatzNachAnredeSave);
            this.pnSonstigeUmsatzNachAnredeControls.Controls.Add(this.btnSonstigeUmsatzNachAnredeMaximize);
            this.pnSonstigeUmsatzNachAnredeControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSonstigeUmsatzNachAnredeControls.Location = new System.Drawing.Point(461, 3);
            this.pnSonstigeUmsatzNachAnredeControls.Name = "pnSonstigeUmsatzNachAnredeControls";
            this.pnSonstigeUmsatzNachAnredeControls.Size = new System.Drawing.Size(29, 279);
            this.pnSonstigeUmsatzNachAnredeControls.TabIndex = 0;
            // 
            // btnSonstigeUmsatzNachAnredePrint
            // 
            this.btnSonstigeUmsatzNachAnredePrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSonstigeUmsatzNachAnredePrint.Image = ((System.Drawing.Image)(resources.GetObject("btnSonstigeUmsatzNachAnredePrint.Image")));
            this.btnSonstigeUmsatzNachAnredePrint.Location = new System.Drawing.Point(0, 68);
            this.btnSonstigeUmsatzNachAnredePrint.Margin = new System.Windows.Forms.Padding(2);
            this.btnSonstigeUmsatzNachAnredePrint.Name = "btnSonstigeUmsatzNachAnredePrint";
            this.btnSonstigeUmsatzNachAnredePrint.Size = new System.Drawing.Size(27, 29);
            this.btnSonstigeUmsatzNachAnredePrint.TabIndex = 16;
            this.btnSonstigeUmsatzNachAnredePrint.UseVisualStyleBackColor = true;
            this.btnSonstigeUmsatzNachAnredePrint.Click += new System.EventHandler(this.btnSonstigeUmsatzNachAnredePrint_Click);
            // 
            // btnSonstigeUmsatzNachAnredeSave
            // 
            this.btnSonstigeUmsatzNachAnredeSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSonstigeUmsatzNachAnredeSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSonstigeUmsatzNachAnredeSave.Image")));
            this.btnSonstigeUmsatzNachAnredeSave.Location = new System.Drawing.Point(0, 35);
            this.btnSonstigeUmsatzNachAnredeSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSonstigeUmsatzNachAnredeSave.Name = "btnSonstigeUmsatzNachAnredeSave";
            this.btnSonstigeUmsatzNachAnredeSave.Size = new System.Drawing.Size(27, 29);
            this.btnSonstigeUmsatzNachAnredeSave.TabIndex = 15;
            this.btnSonstigeUmsatzNachAnredeSave.UseVisualStyleBackColor = true;
            this.btnSonstigeUmsatzNachAnredeSave.Click += new System.EventHandler(this.btnSonstigeUmsatzNachAnredeSave_Click);
            // 
            // btnSonstigeUmsatzNachAnredeMaximize
            // 
            this.btnSonstigeUmsatzNachAnredeMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSonstigeUmsatzNachAnredeMaximize.Image = ((System.Drawing.Image)(resources.GetObject("btnSonstigeUmsatzNachAnredeMaximize.Image")));
            this.btnSonstigeUmsatzNachAnredeMaximize.Location = new System.Drawing.Point(0, 2);
            this.btnSonstigeUmsatzNachAnredeMaximize.Margin = new System.Windows.Forms.Padding(2);
            this.btnSonstigeUmsatzNachAnredeMaximize.Name = "btnSonstigeUmsatzNachAnredeMaximize";
            this.btnSonstigeUmsatzNachAnredeMaximize.Size = new System.Drawing.Size(27, 29);
            this.btnSonstigeUmsatzNachAnredeMaximize.TabIndex = 14;
            this.btnSonstigeUmsatzNachAnredeMaximize.UseVisualStyleBackColor = true;
            this.btnSonstigeUmsatzNachAnredeMaximize.Click += new System.EventHandler(this.btnSonstigeUmsatzNachAnredeMaximize_Click);
            // 
            // pnSonstigeUmsatzNachAnredeChart
            // 
            this.pnSonstigeUmsatzNachAnredeChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSonstigeUmsatzNachAnredeChart.Location = new System.Drawing.Point(3, 3);
            this.pnSonstigeUmsatzNachAnredeChart.Name = "pnSonstigeUmsatzNachAnredeChart";
            this.pnSonstigeUmsatzNachAnredeChart.Size = new System.Drawing.Size(452, 279);
            this.pnSonstigeUmsatzNachAnredeChart.TabIndex = 1;
            // 
            // pnSonstigeKombinationsartikel
            // 
            this.pnSonstigeKombinationsartikel.Controls.Add(this.gbSonstigeKombinationsArtikel);
            this.pnSonstigeKombinationsartikel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSonstigeKombinationsartikel.Location = new System.Drawing.Point(508, 3);
            this.pnSonstigeKombinationsartikel.Name = "pnSonstigeKombinationsartikel";
            this.pnSonstigeKombinationsartikel.Size = new System.Drawing.Size(499, 304);
            this.pnSonstigeKombinationsartikel.TabIndex = 1;
            // 
            // gbSonstigeKombinationsArtikel
            // 
            this.gbSonstigeKombinationsArtikel.Controls.Add(this.lvSonstigeKombinationsArtikel);
            this.gbSonstigeKombinationsArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSonstigeKombinationsArtikel.Location = new System.Drawing.Point(0, 0);
            this.gbSonstigeKombinationsArtikel.Name = "gbSonstigeKombinationsArtikel";
            this.gbSonstigeKombinationsArtikel.Size = new System.Drawing.Size(499, 304);
            this.gbSonstigeKombinationsArtikel.TabIndex = 0;
            this.gbSonstigeKombinationsArtikel.TabStop = false;
            this.gbSonstigeKombinationsArtikel.Text = "Kunden kauften auch";
            // 
            // lvSonstigeKombinationsArtikel
            // 
            this.lvSonstigeKombinationsArtikel.AllowColumnReorder = true;
            this.lvSonstigeKombinationsArtikel.AutoEvents = true;
            this.lvSonstigeKombinationsArtikel.AutoResizeLastColumn = false;
            this.lvSonstigeKombinationsArtikel.DataCountSummary = "";
            this.lvSonstigeKombinationsArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSonstigeKombinationsArtikel.DontMoveEditControl = false;
            this.lvSonstigeKombinationsArtikel.DontUseNotEditableRows = false;
            this.lvSonstigeKombinationsArtikel.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvSonstigeKombinationsArtikel.FilterVerunden = true;
            this.lvSonstigeKombinationsArtikel.FullRowSelect = true;
            this.lvSonstigeKombinationsArtikel.GridLines = true;
            this.lvSonstigeKombinationsArtikel.HeaderImageWidth = 16;
            this.lvSonstigeKombinationsArtikel.HelpButton = null;
            this.lvSonstigeKombinationsArtikel.HelpURL = "http://wiki.example/";
            this.lvSonstigeKombinationsArtikel.HelpURLMulti = null;
            this.lvSonstigeKombinationsArtikel.HideSelection = false;
            this.lvSonstigeKombinationsArtikel.InitalCheckedStatus = true;
            this.lvSonstigeKombinationsArtikel.ItemHeight = 16;
            this.lvSonstigeKombinationsArtikel.CYLATROCheckBoxes = false;
            this.lvSonstigeKombinationsArtikel.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvSonstigeKombinationsArtikel.cylatroObjectType = null;
            this.lvSonstigeKombinationsArtikel.ListViewID = 0;
            this.lvSonstigeKombinationsArtikel.Location = new System.Drawing.Point(3, 16);
            this.lvSonstigeKombinationsArtikel.Margin = new System.Windows.Forms.Padding(0);
            this.lvSonstigeKombinationsArtikel.Name = "lvSonstigeKombinationsArtikel";
            this.lvSonstigeKombinationsArtikel.RefreshAllowed = true;
            this.lvSonstigeKombinationsArtikel.SaveButton = null;
            this.lvSonstigeKombinationsArtikel.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Basket;
            this.lvSonstigeKombinationsArtikel.ShowEditToolTip = false;
            this.lvSonstigeKombinationsArtikel.ShowEditToolTipDuration = 2000;
            this.lvSonstigeKombinationsArtikel.Size = new System.Drawing.Size(493, 285);
            this.lvSonstigeKombinationsArtikel.SQLFrame = null;
            this.lvSonstigeKombinationsArtikel.SummaryControl = null;
            this.lvSonstigeKombinationsArtikel.TabIndex = 0;
            this.lvSonstigeKombinationsArtikel.ToggleWhiteAndGray = false;
            this.lvSonstigeKombinationsArtikel.TopConstraintForSqlMode = 0;
            this.lvSonstigeKombinationsArtikel.UseCompatibleStateImageBehavior = false;
            this.lvSonstigeKombinationsArtikel.View = System.Windows.Forms.View.Details;
            this.lvSonstigeKombinationsArtikel.VirtualMode = true;
            this.lvSonstigeKombinationsArtikel.VisibleRows = 60;
            // 
            // tlpSonstigeFooter
            // 
            this.tlpSonstigeFooter.ColumnCount = 2;
            this.tlpSonstigeFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSonstigeFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSonstigeFooter.Controls.Add(this.pnSonstigeGlobalInformations, 0, 0);
            this.tlpSonstigeFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSonstigeFooter.Location = new System.Drawing.Point(3, 319);
            this.tlpSonstigeFooter.Name = "tlpSonstigeFooter";
            this.tlpSonstigeFooter.RowCount = 1;
            this.tlpSonstigeFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSonstigeFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 310F));
            this.tlpSonstigeFooter.Size = new System.Drawing.Size(1010, 310);
            this.tlpSonstigeFooter.TabIndex = 1;
            // 
            // pnSonstigeGlobalInformations
            // 
            this.pnSonstigeGlobalInformations.Controls.Add(this.gbSonstigeSonstigeInformationen);
            this.pnSonstigeGlobalInformations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSonstigeGlobalInformations.Location = new System.Drawing.Point(3, 3);
            this.pnSonstigeGlobalInformations.Name = "pnSonstigeGlobalInformations";
            this.pnSonstigeGlobalInformations.Size = new System.Drawing.Size(499, 304);
            this.pnSonstigeGlobalInformations.TabIndex = 0;
            // 
            // gbSonstigeSonstigeInformationen
            // 
            this.gbSonstigeSonstigeInformationen.Controls.Add(this.lvSonstigeDurchschnittsalter);
            this.gbSonstigeSonstigeInformationen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSonstigeSonstigeInformationen.Location = new System.Drawing.Point(0, 0);
            this.gbSonstigeSonstigeInformationen.Name = "gbSonstigeSonstigeInformationen";
            this.gbSonstigeSonstigeInformationen.Size = new System.Drawing.Size(499, 304);
            this.gbSonstigeSonstigeInformationen.TabIndex = 0;
            this.gbSonstigeSonstigeInformationen.TabStop = false;
            this.gbSonstigeSonstigeInformationen.Text = "Durchschnittsalter der Kunden";
            // 
            // lvSonstigeDurchschnittsalter
            // 
            this.lvSonstigeDurchschnittsalter.AllowColumnReorder = true;
            this.lvSonstigeDurchschnittsalter.AutoEvents = true;
            this.lvSonstigeDurchschnittsalter.AutoResizeLastColumn = false;
            this.lvSonstigeDurchschnittsalter.DataCountSummary = "";
            this.lvSonstigeDurchschnittsalter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSonstigeDurchschnittsalter.DontMoveEditControl = false;
            this.lvSonstigeDurchschnittsalter.DontUseNotEditableRows = false;
            this.lvSonstigeDurchschnittsalter.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvSonstigeDurchschnittsalter.FilterVerunden = true;
            this.lvSonstigeDurchschnittsalter.FullRowSelect = true;
            this.lvSonstigeDurchschnittsalter.GridLines = true;
            this.lvSonstigeDurchschnittsalter.HeaderImageWidth = 16;
            this.lvSonstigeDurchschnittsalter.HelpButton = null;
            this.lvSonstigeDurchschnittsalter.HelpURL = "http://wiki.example/";
            this.lvSonstigeDurchschnittsalter.HelpURLMulti = null;
            this.lvSonstigeDurchschnittsalter.HideSelection = false;
            this.lvSonstigeDurchschnittsalter.InitalCheckedStatus = true;
            this.lvSonstigeDurchschnittsalter.ItemHeight = 16;
            this.lvSonstigeDurchschnittsalter.CYLATROCheckBoxes = false;
            this.lvSonstigeDurchschnittsalter.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvSonstigeDurchschnittsalter.cylatroObjectType = null;
            this.lvSonstigeDurchschnittsalter.ListViewID = 0;
            this.lvSonstigeDurchschnittsalter.Location = new System.Drawing.Point(3, 16);
            this.lvSonstigeDurchschnittsalter.Margin = new System.Windows.Forms.Padding(0);
            this.lvSonstigeDurchschnittsalter.MultiSelect = false;
            this.lvSonstigeDurchschnittsalter.Name = "lvSonstigeDurchschnittsalter";
            this.lvSonstigeDurchschnittsalter.RefreshAllowed = true;
            this.lvSonstigeDurchschnittsalter.SaveButton = null;
            this.lvSonstigeDurchschnittsalter.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Basket;
            this.lvSonstigeDurchschnittsalter.ShowEditToolTip = false;
            this.lvSonstigeDurchschnittsalter.ShowEditToolTipDuration = 2000;
            this.lvSonstigeDurchschnittsalter.Size = new System.Drawing.Size(493, 285);
            this.lvSonstigeDurchschnittsalter.SQLFrame = null;
            this.lvSonstigeDurchschnittsalter.SummaryControl = null;
            this.lvSonstigeDurchschnittsalter.TabIndex = 1;
            this.lvSonstigeDurchschnittsalter.ToggleWhiteAndGray = false;
            this.lvSonstigeDurchschnittsalter.TopConstraintForSqlMode = 0;
            this.lvSonstigeDurchschnittsalter.UseCompatibleStateImageBehavior = false;
            this.lvSonstigeDurchschnittsalter.View = System.Windows.Forms.View.Details;
            this.lvSonstigeDurchschnittsalter.VirtualMode = true;
            this.lvSonstigeDurchschnittsalter.VisibleRows = 60;
            // 
            // pnFooter
            // 
            this.pnFooter.Controls.Add(this.cylatroDialogFooter1);
            this.pnFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFooter.Location = new System.Drawing.Point(3, 711);
            this.pnFooter.Name = "pnFooter";
            this.pnFooter.Size = new System.Drawing.Size(1018, 36);
            this.pnFooter.TabIndex = 2;
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cylatroDialogFooter1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new System.Drawing.Size(1018, 36);
            this.cylatroDialogFooter1.TabIndex = 0;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.ClickedCancel += new System.EventHandler(this.cylatroDialogFooter1_ClickedOK);
            // 
            // Artikelstatistik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 750);
            this.Controls.Add(this.tlpMain);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "Artikelstatistik";
            this.Text = "Artikelstatistik";
            this.tlpMain.ResumeLayout(false);
            this.pnHeader.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.tcArtikelstatistiken.ResumeLayout(false);
            this.tpVerkauf.ResumeLayout(false);
            this.tlpVerkauf.ResumeLayout(false);
            this.tpRankings.ResumeLayout(false);
            this.tlpRankingsMain.ResumeLayout(false);
            this.tlpRankingsMainZeitraum.ResumeLayout(false);
            this.pnRankingsZeitraumChart.ResumeLayout(false);
            this.gbRankingsZeitraumChart.ResumeLayout(false);
            this.tlpRankingChart.ResumeLayout(false);
            this.pnRankingsChartControls.ResumeLayout(false);
            this.pnRankingsChartControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pbArrowUp).EndInit();
            this.pnRankingsZeitraumListView.ResumeLayout(false);
            this.gbRankingVerlaufListView.ResumeLayout(false);
            this.tlpRankingsMainGlobal.ResumeLayout(false);
            this.pnRankingsGlobalUmsatz.ResumeLayout(false);
            this.gbRankingsGesamtUmsatz.ResumeLayout(false);
            this.pnRankingsGlobalGewinn.ResumeLayout(false);
            this.gbRankingsGesamtGewinn.ResumeLayout(false);
            this.tpEinkauf.ResumeLayout(false);
            this.tlpEinkauf.ResumeLayout(false);
            this.pnEKEntwicklungjeLieferantListView.ResumeLayout(false);
            this.tlpEinkaufMain.ResumeLayout(false);
            this.pnEinkaufspreisEntwicklung.ResumeLayout(false);
            this.gbEinkaufspreisEntwicklung.ResumeLayout(false);
            this.tlpEinkaufEKEntwicklung.ResumeLayout(false);
            this.pnEinkaufEKEntwicklungControls.ResumeLayout(false);
            this.gbEinkaufGesamtjeLieferantChart.ResumeLayout(false);
            this.tlpEkEntwicklungJeLieferantChart.ResumeLayout(false);
            this.pnEinkaufEKEntwicklungJeLieferantControls.ResumeLayout(false);
            this.tpLager.ResumeLayout(false);
            this.tlpLager.ResumeLayout(false);
            this.tlpLagerHeader.ResumeLayout(false);
            this.gbLagerInformationen.ResumeLayout(false);
            this.gbLagerInformationen.PerformLayout();
            this.tlpLagerZusammenfassung.ResumeLayout(false);
            this.tlpLagerZusammenfassung.PerformLayout();
            this.gbLagerMengeJeBuchungsartChart.ResumeLayout(false);
            this.tlpLagerMengeJeBuchungsartChart.ResumeLayout(false);
            this.pnLagerMengeJeBuchungsartChartControls.ResumeLayout(false);
            this.tlpLagerFooter.ResumeLayout(false);
            this.gbLagerMengeJeBuchungsartListView.ResumeLayout(false);
            this.pnLagerMengeJeBuchungsartListView.ResumeLayout(false);
            this.tpSonstige.ResumeLayout(false);
            this.tlpSonstigeMain.ResumeLayout(false);
            this.tlpSonstigeHeader.ResumeLayout(false);
            this.pnSonstigeUmsatzNachAnrede.ResumeLayout(false);
            this.gbSonstigeUmsatzNachAnrede.ResumeLayout(false);
            this.tlpSonstigeUmsatzNachAnrede.ResumeLayout(false);
            this.pnSonstigeUmsatzNachAnredeControls.ResumeLayout(false);
            this.pnSonstigeKombinationsartikel.ResumeLayout(false);
            this.gbSonstigeKombinationsArtikel.ResumeLayout(false);
            this.tlpSonstigeFooter.ResumeLayout(false);
            this.pnSonstigeGlobalInformations.ResumeLayout(false);
            this.gbSonstigeSonstigeInformationen.ResumeLayout(false);
            this.pnFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Panel pnHeader;
        private cylatroDialogHeader dhHeader;
        private System.Windows.Forms.Panel pnMain;
        private cylatroTabControl tcArtikelstatistiken;
        private System.Windows.Forms.TabPage tpVerkauf;
        private System.Windows.Forms.TableLayoutPanel tlpVerkauf;
        private System.Windows.Forms.Panel subStatistikChartPanel;
        private System.Windows.Forms.TabPage tpRankings;
        private System.Windows.Forms.TableLayoutPanel tlpRankingsMain;
        private System.Windows.Forms.TableLayoutPanel tlpRankingsMainZeitraum;
        private System.Windows.Forms.Panel pnRankingsZeitraumChart;
        private System.Windows.Forms.GroupBox gbRankingsZeitraumChart;
        private System.Windows.Forms.TableLayoutPanel tlpRankingChart;
        private System.Windows.Forms.Panel pnRankingsChartControls;
        private System.Windows.Forms.PictureBox pbArrowUp;
        private cylatroLabel lblRankingsStandDatum;
        private cylatroLabel lblRankingsStand;
        private System.Windows.Forms.Button btnRankingverwaltung;
        private System.Windows.Forms.ComboBox cbRankingZeitraumChartTyp;
        private cylatroIconButton btnRankingsChartDrucken;
        private cylatroIconButton btnRankingsChartSpeichern;
        private cylatroIconButton btnRankingsChartVollbild;
        private System.Windows.Forms.Panel pnChartRankingsZeitraumContainer;
        private System.Windows.Forms.Panel pnRankingsZeitraumListView;
        private System.Windows.Forms.GroupBox gbRankingVerlaufListView;
        private cylatroListViewEx lvRankingverlauf;
        private System.Windows.Forms.TableLayoutPanel tlpRankingsMainGlobal;
        private System.Windows.Forms.Panel pnRankingsGlobalUmsatz;
        private System.Windows.Forms.GroupBox gbRankingsGesamtUmsatz;
        private cylatroListViewEx lvRankingGesamtUmsatz;
        private System.Windows.Forms.Panel pnRankingsGlobalGewinn;
        private System.Windows.Forms.GroupBox gbRankingsGesamtGewinn;
        private cylatroListViewEx lvRankingGesamtGewinn;
        private System.Windows.Forms.TabPage tpEinkauf;
        private System.Windows.Forms.TableLayoutPanel tlpEinkauf;
        private System.Windows.Forms.Panel pnEKEntwicklungjeLieferantListView;
        private cylatroListViewEx lvEinkaufEKEntwicklungJeLieferant;
        private System.Windows.Forms.TableLayoutPanel tlpEinkaufMain;
        private System.Windows.Forms.Panel pnEinkaufspreisEntwicklung;
        private System.Windows.Forms.GroupBox gbEinkaufspreisEntwicklung;
        private System.Windows.Forms.TableLayoutPanel tlpEinkaufEKEntwicklung;
        private System.Windows.Forms.Panel pnEinkaufEKEntwicklungChart;
        private System.Windows.Forms.Panel pnEinkaufEKEntwicklungControls;
        private cylatroIconButton btnEinkaufEKEntwicklungPrint;
        private cylatroIconButton btnEinkaufEKEntwicklungSave;
        private cylatroIconButton btnEinkaufEKEntwicklungMaximize;
        private System.Windows.Forms.GroupBox gbEinkaufGesamtjeLieferantChart;
        private System.Windows.Forms.TableLayoutPanel tlpEkEntwicklungJeLieferantChart;
        private System.Windows.Forms.Panel pnEinkaufGesamtjeLieferantChart;
        private System.Windows.Forms.Panel pnEinkaufEKEntwicklungJeLieferantControls;
        private cylatroIconButton btnEinkaufEKEntwicklungLieferantPrint;
        private cylatroIconButton btnEinkaufEKEntwicklungLieferantSave;
        private cylatroIconButton btnEinkaufEKEntwicklungLieferantMaximize;
        private System.Windows.Forms.TabPage tpLager;
        private System.Windows.Forms.TableLayoutPanel tlpLager;
        private System.Windows.Forms.TableLayoutPanel tlpLagerHeader;
        private System.Windows.Forms.GroupBox gbLagerInformationen;
        private System.Windows.Forms.TableLayoutPanel tlpLagerZusammenfassung;
        private System.Windows.Forms.Label lblLagerZeitraum;
        private System.Windows.Forms.Label lblLagerGesamtWareneingangWert;
        private System.Windows.Forms.DateTimePicker dtpLagerFrom;
        private System.Windows.Forms.Label lblLagerGesamtWareneingang;
        private System.Windows.Forms.Label lblLagerGesamtWarenausgangWert;
        private System.Windows.Forms.Label lblLagerDurchschnittlichebis;
        private System.Windows.Forms.Label lblLagerDurchschnittlicheWareneingangWert;
        private System.Windows.Forms.Label lblLagerGesamtWarenausgang;
        private System.Windows.Forms.DateTimePicker dtpLagerTill;
        private System.Windows.Forms.Label lblLagerDurchschnittlicheWarenausgangWert;
        private System.Windows.Forms.Label lblLagerLagerdauer;
        private System.Windows.Forms.Label lblLagerDurchschnittWareneingang;
        private System.Windows.Forms.Label lblLagerDurchschnittlicheLagerdauerWert;
        private System.Windows.Forms.Label lblLagerDurchschnittWarenausgang;
        private System.Windows.Forms.GroupBox gbLagerMengeJeBuchungsartChart;
        private System.Windows.Forms.TableLayoutPanel tlpLagerMengeJeBuchungsartChart;
        private System.Windows.Forms.Panel pnLagerMengeJeBuchungsartChart;
        private System.Windows.Forms.Panel pnLagerMengeJeBuchungsartChartControls;
        private cylatroIconButton btnLagerMengeJeBuchungsartChartPrint;
        private cylatroIconButton btnLagerMengeJeBuchungsartChartSave;
        private cylatroIconButton btnLagerMengeJeBuchungsartChartMaximize;
        private System.Windows.Forms.TableLayoutPanel tlpLagerFooter;
        private System.Windows.Forms.GroupBox gbLagerMengeJeBuchungsartListView;
        private System.Windows.Forms.Panel pnLagerMengeJeBuchungsartListView;
        private cylatroListViewEx lvLagerMengeJeBuchungsartList;
        private System.Windows.Forms.TabPage tpSonstige;
        private System.Windows.Forms.TableLayoutPanel tlpSonstigeMain;
        private System.Windows.Forms.TableLayoutPanel tlpSonstigeHeader;
        private System.Windows.Forms.Panel pnSonstigeUmsatzNachAnrede;
        private System.Windows.Forms.GroupBox gbSonstigeUmsatzNachAnrede;
        private System.Windows.Forms.TableLayoutPanel tlpSonstigeUmsatzNachAnrede;
        private System.Windows.Forms.Panel pnSonstigeUmsatzNachAnredeControls;
        private cylatroIconButton btnSonstigeUmsatzNachAnredePrint;
        private cylatroIconButton btnSonstigeUmsatzNachAnredeSave;
        private cylatroIconButton btnSonstigeUmsatzNachAnredeMaximize;
        private System.Windows.Forms.Panel pnSonstigeUmsatzNachAnredeChart;
        private System.Windows.Forms.Panel pnSonstigeKombinationsartikel;
        private System.Windows.Forms.GroupBox gbSonstigeKombinationsArtikel;
        private cylatroListViewEx lvSonstigeKombinationsArtikel;
        private System.Windows.Forms.TableLayoutPanel tlpSonstigeFooter;
        private System.Windows.Forms.Panel pnSonstigeGlobalInformations;
        private System.Windows.Forms.GroupBox gbSonstigeSonstigeInformationen;
        private cylatroListViewEx lvSonstigeDurchschnittsalter;
        private System.Windows.Forms.Panel pnFooter;
        private cylatroDialogFooter cylatroDialogFooter1;
        private System.Drawing.SizeF AutoScaleDimensions;
        private System.Drawing.Size ClientSize;
        private System.Drawing.Size MinimumSize;
    }
}
