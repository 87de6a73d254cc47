/*
 * Shows stock articles whose available quantity falls short of their needs, so that the user can
 * move them into the purchase list or flag them as not orderable. The constructor sets up the list
 * view's columns, text filters and colour rule, and then formats the analysis-period label. "Liste
 * füllen" runs fillBestellListe, which builds one SQL statement from the checkbox options and the
 * analysis window, loads the result into mBestellVorschlaege and binds that list to lvArtikel. The
 * take-over and not-orderable actions remove rows from the same list and rebind it. The window
 * dates are shared with the settings dialog and MemCheckChanged, and updateZeitraum turns them
 * into zeitraum and the captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Models;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Einkauf
{
    /// <summary>
    /// Runs borderless and without a control box, as set at the end of InitializeComponent. It can
    /// be given an optional owner form in its constructor.
    /// </summary>
    public class WarenLagerBestellVorschlaege : talteNor.cylatroForm.cylatroForm, talteNor.cylatroForm.IRefreshAble
    {
        private IContainer components;
        private Panel pnlFilter;
        private GroupBox gbOptionen;
        private CheckBox cbUseMarge;
        private CheckBox cbDurchschnitt;
        private CheckBox cbLagerbestand;
        private GroupBox gbtarget;
        private Label lblTimeSpan;
        private TextBox txtTargetWeeks;
        private Label lblWeeks;
        private Label lblTargetWeeks;
        private ContextMenuStrip contextStrip;
        private Button btnFill;
        private Label lblElementCount;
        private Button btnHilfe;
        private ToolStripMenuItem ctxStripSelctAll;
        private talteNor.cylatroListViewEx.cylatroListViewEx lvArtikel;
        private talteNor.cylatroTextBox txtArtSuche;
        private talteNor.cylatroTextBox txtArtNr;
        private talteNor.cylatroTextBox txtSuchLief;
        private Label lblDays;
        private Label lblTargetDays;
        private TextBox txtTargetDays;
        private talteNor.Amazon.lanvaFentripButton btnSelectAll;
        private ContextMenuStrip ctxSelectAll;
        private ToolStripMenuItem ctxBtnEinkaufsliste;
        private Button btnEinstellungen;
        private ToolStripMenuItem ctxStripNotOrderable;
        private ToolStripMenuItem ctxStripDeSelctAll;
        private cylatroListViewExFilterComboBox cboFilter;
        private Label lblFilter;
        private CheckBox cbCheckMHDBestand;
        private CheckBox cbBestellteBestand;
        private ToolStripMenuItem CtxbtnOpenArticle;

        /// <summary>
        /// Holds the suggestion rows currently on screen. fillBestellListe replaces its contents,
        /// and the take-over and not-orderable actions remove rows from it. After each change it is
        /// bound to lvArtikel again, so the view and this list stay in step.
        /// </summary>
        private readonly jallaZaList mBestellVorschlaege = new jallaZaList();
        private Form oForm;
        private TimeSpan zeitraum;

        /// <summary>
        ///     Startdatum analyse
        /// </summary>
        private DateTime datAnaStartDat = DateTime.Now.AddDays(-30);

        /// <summary>
        ///     ende Analyse
        /// </summary>
        private DateTime datAnaEndDat = DateTime.Now;

        /// <summary>
        /// Stays empty until the constructor copies the label's template into it. updateZeitraum
        /// formats this value, not the label's current text.
        /// </summary>
        private string mBaseTitle = "";

        /// <summary>
        /// The designer container owns both context menus and btnSelectAll, so disposing it also
        /// releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout and event wiring. btnFill, the two option checkboxes, both
        /// context menus and the help and settings buttons are hooked here. The stock checkbox is
        /// checked and disabled, so stock is always part of the calculation. The target fields
        /// start at 0 weeks and 30 days. The Name strings assigned here are what the context-menu
        /// handlers compare against.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(WarenLagerBestellVorschlaege));
            contextStrip = new ContextMenuStrip(components);
            ctxStripSelctAll = new ToolStripMenuItem();
            ctxStripDeSelctAll = new ToolStripMenuItem();
            ctxStripNotOrderable = new ToolStripMenuItem();
            CtxbtnOpenArticle = new ToolStripMenuItem();
            lvArtikel = new talteNor.cylatroListViewEx.cylatroListViewEx();
            lblElementCount = new Label();
            pnlFilter = new Panel();
            cbCheckMHDBestand = new CheckBox();
            lblFilter = new Label();
            cboFilter = new cylatroListViewExFilterComboBox();
            btnFill = new Button();
            txtArtNr = new talteNor.cylatroTextBox();
            txtSuchLief = new talteNor.cylatroTextBox();
            txtArtSuche = new talteNor.cylatroTextBox();
            gbOptionen = new GroupBox();
            cbBestellteBestand = new CheckBox();
            gbtarget = new GroupBox();
            btnEinstellungen = new Button();
            lblDays = new Label();
            lblTargetDays = new Label();
            txtTargetDays = new TextBox();
            txtTargetWeeks = new TextBox();
            lblWeeks = new Label();
            lblTargetWeeks = new Label();
            lblTimeSpan = new Label();
            cbUseMarge = new CheckBox();
            cbDurchschnitt = new CheckBox();
            cbLagerbestand = new CheckBox();
            btnHilfe = new Button();
            ctxSelectAll = new ContextMenuStrip(components);
            ctxBtnEinkaufsliste = new ToolStripMenuItem();
            btnSelectAll = new talteNor.Amazon.lanvaFentripButton(components);
            contextStrip.SuspendLayout();
            pnlFilter.SuspendLayout();
            gbOptionen.SuspendLayout();
            gbtarget.SuspendLayout();
            ctxSelectAll.SuspendLayout();
            SuspendLayout();
            // 
            // contextStrip
            // 
            contextStrip.Items.AddRange(new ToolStripItem[]
            {
                ctxStripSelctAll,
                ctxStripDeSelctAll,
                ctxStripNotOrderable,
                CtxbtnOpenArticle
            });
            contextStrip.Name = "contextStrip";
            contextStrip.Size = new Size(346, 114);
            contextStrip.ItemClicked += contextStrip_ItemClicked;
            // 
            // ctxStripSelctAll
            // 
            ctxStripSelctAll.Name = "ctxStripSelctAll";
            ctxStripSelctAll.Size = new Size(345, 22);
            ctxStripSelctAll.Text = "Alle markieren und in die Einkaufsliste übernehmen";
            // 
            // ctxStripDeSelctAll
            // 
            ctxStripDeSelctAll.Name = "ctxStripDeSelctAll";
            ctxStripDeSelctAll.Size = new Size(345, 22);
            ctxStripDeSelctAll.Text = "Markierte in die Einkaufsliste übernehmen";
            // 
            // ctxStripNotOrderable
            // 
            ctxStripNotOrderable.Name = "ctxStripNotOrderable";
            ctxStripNotOrderable.Size = new Size(345, 22);
            ctxStripNotOrderable.Text = "Markierte als nicht bestellbar kennzeichnen";
            // 
            // CtxbtnOpenArticle
            // 
            CtxbtnOpenArticle.Name = "CtxbtnOpenArticle";
            CtxbtnOpenArticle.Size = new Size(345, 22);
            CtxbtnOpenArticle.Text = "Artikel öffnen";
            CtxbtnOpenArticle.Click += ToolStripItemCtxbtnOpenArticle_Click;
            // 
            // lvArtikel
            // 
            lvArtikel.AllowColumnReorder = true;
            lvArtikel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvArtikel.AutoEvents = true;
            lvArtikel.AutoResizeLastColumn = false;
            lvArtikel.ContextMenuStrip = contextStrip;
            lvArtikel.DataCountSummary = "";
            lvArtikel.DontMoveEditControl = false;
            lvArtikel.DontUseNotEditableRows = false;
            lvArtikel.EditableCellColor = Color.LightPink;
            lvArtikel.FilterVerunden = true;
            lvArtikel.FullRowSelect = true;
            lvArtikel.GridLines = true;
            lvArtikel.HeaderImageWidth = 16;
            lvArtikel.HelpButton = null;
            lvArtikel.HelpURL = "https://help.example/bestellvorschlaege";
            lvArtikel.HelpURLMulti = null;
            lvArtikel.HideSelection = false;
            lvArtikel.InitalCheckedStatus = true;
            lvArtikel.ItemHeight = 16;
            lvArtikel.CYLATROCheckBoxes = false;
            lvArtikel.cylatroListViewItems = new ListViewItem[0];
            lvArtikel.cylatroObjectType = null;
            lvArtikel.ListViewID = 0;
            lvArtikel.Location = new Point(3, 134);
            lvArtikel.Margin = new Padding(0);
            lvArtikel.Name = "lvArtikel";
            lvArtikel.NotEditableRows = (List<int>)resources.GetObject("lvArtikel.NotEditableRows");
            lvArtikel.OptSQL = (List<string>)resources.GetObject("lvArtikel.OptSQL");
            lvArtikel.RefreshAllowed = true;
            lvArtikel.SaveButton = null;
            lvArtikel.SettingsColumnAvailable = SettingsColumn.IsAvailable;
            lvArtikel.ShowEditToolTip = false;
            lvArtikel.ShowEditToolTipDuration = 2000;
            lvArtikel.Size = new Size(850, 484);
            lvArtikel.SQLFrame = null;
            lvArtikel.SQLOverFill = (List<string>)resources.GetObject("lvArtikel.SQLOverFill");
            lvArtikel.SummaryControl = null;
            lvArtikel.TabIndex = 6;
            lvArtikel.ToggleWhiteAndGray = false;
            lvArtikel.UseCompatibleStateImageBehavior = false;
            lvArtikel.View = View.Details;
            lvArtikel.VirtualMode = true;
            lvArtikel.VisibleRows = 60;
            lvArtikel.MouseDoubleClick += lvArtikelPositionen_MouseDoubleClick;
            // 
            // lblElementCount
            // 
            lblElementCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblElementCount.Location = new Point(216, 621);
            lblElementCount.Name = "lblElementCount";
            lblElementCount.Size = new Size(637, 23);
            lblElementCount.TabIndex = 5;
            lblElementCount.Text = "0 Element(e).";
            lblElementCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlFilter
            // 
            pnlFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlFilter.BackColor = SystemColors.Control;
            pnlFilter.Controls.Add(cbCheckMHDBestand);
            pnlFilter.Controls.Add(lblFilter);
            pnlFilter.Controls.Add(cboFilter);
            pnlFilter.Controls.Add(btnFill);
            pnlFilter.Controls.Add(txtArtNr);
            pnlFilter.Controls.Add(txtSuchLief);
            pnlFilter.Controls.Add(txtArtSuche);
            pnlFilter.Controls.Add(gbOptionen);
            pnlFilter.Location = new Point(3, 5);
            pnlFilter.Margin = new Padding(0);
            pnlFilter.Name = "pnlFilter";
            pnlFilter.Size = new Size(850, 129);
            pnlFilter.TabIndex = 0;
            // 
            // cbCheckMHDBestand
            // 
            cbCheckMHDBestand.AutoSize = true;
            cbCheckMHDBestand.Location = new Point(490, 107);
            cbCheckMHDBestand.Name = "cbCheckMHDBestand";
            cbCheckMHDBestand.Size = new Size(172, 17);
            cbCheckMHDBestand.TabIndex = 6;
            cbCheckMHDBestand.Text = "MHD-Bestand berücksichtigen";
            cbCheckMHDBestand.UseVisualStyleBackColor = true;
            // 
            // lblFilter
            // 
            lblFilter.AutoSize = true;
            lblFilter.Location = new Point(3, 108);
            lblFilter.Name = "lblFilter";
            lblFilter.Size = new Size(190, 13);
            lblFilter.TabIndex = 5;
            lblFilter.Text = "Nur Artikel dieses Lieferanten anzeigen:";
            // 
            // cboFilter
            // 
            cboFilter.DrawMode = DrawMode.OwnerDrawFixed;
            cboFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFilter.FormattingEnabled = true;
            cboFilter.ItemHeight = 17;
            cboFilter.ListViewEx = null;
            cboFilter.Location = new Point(195, 103);
            cboFilter.Name = "cboFilter";
            cboFilter.Size = new Size(211, 23);
            cboFilter.TabIndex = 4;
            // 
            // btnFill
            // 
            btnFill.BackColor = SystemColors.Control;
            btnFill.ImageAlign = ContentAlignment.BottomLeft;
            btnFill.Location = new Point(668, 20);
            btnFill.Name = "btnFill";
            btnFill.Size = new Size(74, 72);
            btnFill.TabIndex = 2;
            btnFill.Text = "Liste füllen";
            btnFill.UseVisualStyleBackColor = true;
            btnFill.Click += btnFill_Click;
            // 
            // txtArtNr
            // 
            txtArtNr.BackColor = Color.White;
            txtArtNr.ExecuteSQLOnEmptyEnter = false;
            txtArtNr.Filter = null;
            txtArtNr.ForeColor = Color.Gray;
            txtArtNr.initialValue = "Artikelnr.";
            txtArtNr.cylatroListViewEx = null;
            txtArtNr.Location = new Point(3, 60);
            txtArtNr.Name = "txtArtNr";
            txtArtNr.Numeric = false;
            txtArtNr.OnlyThrowBeforeClicked = false;
            txtArtNr.Required = false;
            txtArtNr.Size = new Size(123, 20);
            txtArtNr.TabIndex = 3;
            txtArtNr.Text = "Artikelnr.";
            txtArtNr.UseClearBox = true;
            txtArtNr.ValidateOnBlur = false;
            txtArtNr.Validation = ValidationType.None;
            // 
            // txtSuchLief
            // 
            txtSuchLief.BackColor = Color.White;
            txtSuchLief.ExecuteSQLOnEmptyEnter = false;
            txtSuchLief.Filter = null;
            txtSuchLief.ForeColor = Color.Gray;
            txtSuchLief.initialValue = "Lieferant";
            txtSuchLief.cylatroListViewEx = null;
            txtSuchLief.Location = new Point(3, 34);
            txtSuchLief.Name = "txtSuchLief";
            txtSuchLief.Numeric = false;
            txtSuchLief.OnlyThrowBeforeClicked = false;
            txtSuchLief.Required = false;
            txtSuchLief.Size = new Size(123, 20);
            txtSuchLief.TabIndex = 3;
            txtSuchLief.Text = "Lieferant";
            txtSuchLief.UseClearBox = true;
            txtSuchLief.ValidateOnBlur = false;
            txtSuchLief.Validation = ValidationType.None;
            // 
            // txtArtSuche
            // 
            txtArtSuche.BackColor = Color.White;
            txtArtSuche.ExecuteSQLOnEmptyEnter = false;
            txtArtSuche.Filter = null;
            txtArtSuche.ForeColor = Color.Gray;
            txtArtSuche.initialValue = "Artikelsuche";
            txtArtSuche.cylatroListViewEx = null;
            txtArtSuche.Location = new Point(3, 8);
            txtArtSuche.Name = "txtArtSuche";
            txtArtSuche.Numeric = false;
            txtArtSuche.OnlyThrowBeforeClicked = false;
            txtArtSuche.Required = false;
            txtArtSuche.Size = new Size(123, 20);
            txtArtSuche.TabIndex = 3;
            txtArtSuche.Text = "Artikelsuche";
            txtArtSuche.UseClearBox = true;
            txtArtSuche.ValidateOnBlur = false;
            txtArtSuche.Validation = ValidationType.None;
            // 
            // gbOptionen
            // 
            gbOptionen.Controls.Add(cbBestellteBestand);
            gbOptionen.Controls.Add(gbtarget);
            gbOptionen.Controls.Add(cbUseMarge);
            gbOptionen.Controls.Add(cbDurchschnitt);
            gbOptionen.Controls.Add(cbLagerbestand);
            gbOptionen.Location = new Point(132, 3);
            gbOptionen.Name = "gbOptionen";
            gbOptionen.Size = new Size(530, 97);
            gbOptionen.TabIndex = 1;
            gbOptionen.TabStop = false;
            gbOptionen.Text = "Berechnungsgrundlage";
            // 
            // cbBestellteBestand
            // 
            cbBestellteBestand.AutoSize = true;
            cbBestellteBestand.Location = new Point(6, 57);
            cbBestellteBestand.Name = "cbBestellteBestand";
            cbBestellteBestand.Size = new Size(184, 17);
            cbBestellteBestand.TabIndex = 2;
            cbBestellteBestand.Text = "Offene Bestellungen abziehen";
            cbBestellteBestand.UseVisualStyleBackColor = true;
            // 
            // gbtarget
            // 
            gbtarget.Controls.Add(btnEinstellungen);
            gbtarget.Controls.Add(lblDays);
            gbtarget.Controls.Add(lblTargetDays);
            gbtarget.Controls.Add(txtTargetDays);
            gbtarget.Controls.Add(txtTargetWeeks);
            gbtarget.Controls.Add(lblWeeks);
            gbtarget.Controls.Add(lblTargetWeeks);
            gbtarget.Controls.Add(lblTimeSpan);
            gbtarget.Location = new Point(205, 0);
            gbtarget.Name = "gbtarget";
            gbtarget.Size = new Size(325, 97);
            gbtarget.TabIndex = 1;
            gbtarget.TabStop = false;
            gbtarget.Text = "Zielreichweite";
            // 
            // btnEinstellungen
            // 
            btnEinstellungen.Location = new Point(294, 13);
            btnEinstellungen.Name = "btnEinstellungen";
            btnEinstellungen.Size = new Size(25, 23);
            btnEinstellungen.TabIndex = 5;
            btnEinstellungen.Text = "...";
            btnEinstellungen.UseVisualStyleBackColor = true;
            btnEinstellungen.Click += btnEinstellungen_Click;
            // 
            // lblDays
            // 
            lblDays.AutoSize = true;
            lblDays.Location = new Point(226, 71);
            lblDays.Name = "lblDays";
            lblDays.Size = new Size(67, 13);
            lblDays.TabIndex = 4;
            lblDays.Text = "Tage";
            // 
            // lblTargetDays
            // 
            lblTargetDays.AutoSize = true;
            lblTargetDays.Location = new Point(37, 71);
            lblTargetDays.Name = "lblTargetDays";
            lblTargetDays.Size = new Size(110, 13);
            lblTargetDays.TabIndex = 3;
            lblTargetDays.Text = "Reichweite bis Ziel:";
            // 
            // txtTargetDays
            // 
            txtTargetDays.Location = new Point(153, 68);
            txtTargetDays.Name = "txtTargetDays";
            txtTargetDays.Size = new Size(67, 20);
            txtTargetDays.TabIndex = 2;
            txtTargetDays.Text = "30";
            // 
            // txtTargetWeeks
            // 
            txtTargetWeeks.Location = new Point(153, 41);
            txtTargetWeeks.Name = "txtTargetWeeks";
            txtTargetWeeks.Size = new Size(67, 20);
            txtTargetWeeks.TabIndex = 1;
            txtTargetWeeks.Text = "0";
            // 
            // lblWeeks
            // 
            lblWeeks.AutoSize = true;
            lblWeeks.Location = new Point(226, 44);
            lblWeeks.Name = "lblWeeks";
            lblWeeks.Size = new Size(92, 13);
            lblWeeks.TabIndex = 0;
            lblWeeks.Text = "Wochen";
            // 
            // lblTargetWeeks
            // 
            lblTargetWeeks.AutoSize = true;
            lblTargetWeeks.Location = new Point(41, 44);
            lblTargetWeeks.Name = "lblTargetWeeks";
            lblTargetWeeks.Size = new Size(106, 13);
            lblTargetWeeks.TabIndex = 0;
            lblTargetWeeks.Text = "Bestellzeitraum:";
            // 
            // lblTimeSpan
            // 
            lblTimeSpan.AutoSize = true;
            lblTimeSpan.Location = new Point(6, 18);
            lblTimeSpan.Name = "lblTimeSpan";
            lblTimeSpan.Size = new Size(198, 13);
            lblTimeSpan.TabIndex = 0;
            lblTimeSpan.Text = "Analysezeitraum: {0} bis {1}";
            // 
            // cbUseMarge
            // 
            cbUseMarge.AutoSize = true;
            cbUseMarge.Location = new Point(6, 77);
            cbUseMarge.Name = "cbUseMarge";
            cbUseMarge.Size = new Size(111, 17);
            cbUseMarge.TabIndex = 0;
            cbUseMarge.Text = "Ziel verwenden";
            cbUseMarge.UseVisualStyleBackColor = true;
            cbUseMarge.CheckedChanged += MemCheckChanged;
            // 
            // cbDurchschnitt
            // 
            cbDurchschnitt.AutoSize = true;
            cbDurchschnitt.Location = new Point(6, 37);
            cbDurchschnitt.Name = "cbDurchschnitt";
            cbDurchschnitt.Size = new Size(178, 17);
            cbDurchschnitt.TabIndex = 0;
            cbDurchschnitt.Text = "Durchschnittsverbrauch nutzen";
            cbDurchschnitt.UseVisualStyleBackColor = true;
            cbDurchschnitt.CheckedChanged += MemCheckChanged;
            // 
            // cbLagerbestand
            // 
            cbLagerbestand.AutoSize = true;
            cbLagerbestand.Checked = true;
            cbLagerbestand.CheckState = CheckState.Checked;
            cbLagerbestand.Enabled = false;
            cbLagerbestand.Location = new Point(6, 17);
            cbLagerbestand.Name = "cbLagerbestand";
            cbLagerbestand.Size = new Size(90, 17);
            cbLagerbestand.TabIndex = 0;
            cbLagerbestand.Text = "Lagerbestand";
            cbLagerbestand.UseVisualStyleBackColor = true;
            // 
            // btnHilfe
            // 
            btnHilfe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnHilfe.BackColor = SystemColors.Control;
            btnHilfe.FlatAppearance.BorderSize = 0;
            btnHilfe.FlatStyle = FlatStyle.Flat;
            btnHilfe.Image = (Image)resources.GetObject("btnHilfe.Image");
            btnHilfe.Location = new Point(3, 621);
            btnHilfe.Name = "btnHilfe";
            btnHilfe.Size = new Size(23, 23);
            btnHilfe.TabIndex = 2;
            btnHilfe.TextAlign = ContentAlignment.MiddleRight;
            btnHilfe.UseVisualStyleBackColor = true;
            btnHilfe.Click += btnHilfe_Click;
            // 
            // ctxSelectAll
            // 
            ctxSelectAll.Items.AddRange(new ToolStripItem[] { ctxBtnEinkaufsliste });
            ctxSelectAll.Name = "ctxSelectAll";
            ctxSelectAll.Size = new Size(249, 26);
            ctxSelectAll.ItemClicked += ctxSelectAll_ItemClicked;
            // 
            // ctxBtnEinkaufsliste
            // 
            ctxBtnEinkaufsliste.Name = "ctxbtnOpenArticle";
            ctxBtnEinkaufsliste.Size = new Size(248, 22);
            ctxBtnEinkaufsliste.Text = "Nur markierte übernehmen";
            // 
            // btnSelectAll
            // 
            btnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSelectAll.ClickedImage = "selectall_clicked";
            btnSelectAll.ContextMenuStrip = ctxSelectAll;
            btnSelectAll.DisabledImage = "selectall_disabled";
            btnSelectAll.FocusedImage = "selectall_focused";
            btnSelectAll.HoverImage = "selectall_hover";
            btnSelectAll.ImageAlign = ContentAlignment.MiddleRight;
            btnSelectAll.ImageKey = "selectall";
            btnSelectAll.Location = new Point(35, 621);
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.NormalImage = "selectall_normal";
            btnSelectAll.Size = new Size(169, 23);
            btnSelectAll.TabIndex = 9;
            btnSelectAll.Text = "Alle übernehmen";
            btnSelectAll.TextAlign = ContentAlignment.MiddleLeft;
            btnSelectAll.UseVisualStyleBackColor = true;
            btnSelectAll.Click += btnSelectAll_Click;
            // 
            // WarenLagerBestellVorschlaege
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(857, 649);
            CloseOnEscape = false;
            ControlBox = false;
            Controls.Add(lvArtikel);
            Controls.Add(lblElementCount);
            Controls.Add(pnlFilter);
            Controls.Add(btnHilfe);
            Controls.Add(btnSelectAll);
            FormBorderStyle = FormBorderStyle.None;
            Name = "WarenLagerBestellVorschlaege";
            Text = "Bestellvorschläge";
            contextStrip.ResumeLayout(false);
            pnlFilter.ResumeLayout(false);
            pnlFilter.PerformLayout();
            gbOptionen.ResumeLayout(false);
            gbOptionen.PerformLayout();
            gbtarget.ResumeLayout(false);
            gbtarget.PerformLayout();
            ctxSelectAll.ResumeLayout(false);
            ResumeLayout(false);
        }

        #region Constructor

        /// <summary>
        /// The order of steps matters here. The controls must exist before they are configured, and
        /// updateZeitraum runs last because it looks up a header that is only registered further
        /// down.
        /// </summary>
        public WarenLagerBestellVorschlaege(Form oForm = null)
            : base()
        {
            InitializeComponent();
            DoubleBuffered = true;
            this.oForm = oForm;

            // Fills the filter combo. Its selected key later becomes the t.kLieferant condition in
            // fillBestellListe.
            cboFilter.Init(ComboBoxDataSet.ComboBoxSelect.AllFilterWithFilter, true, null, "");
            // The first filter entry is the no-filter choice and is relabelled. fillBestellListe
            // applies a supplier filter only when the selected key is greater than 0.
            if (cboFilter.Items.Count > 0)
            {
                var t = (cylatroComboBoxFilterItem)cboFilter.Items[0];
                t.Name = "Alle Lieferanten";
            }

            // Users without article-edit rights cannot open articles, either by double-click or
            // from the context menu.
            if (!cylatroRechteVerwaltung.DarfArtikelBearbeiten)
            {
                lvArtikel.MouseDoubleClick -= lvArtikelPositionen_MouseDoubleClick;
                CtxbtnOpenArticle.Enabled = false;
            }

            // Capture the label's "{0} bis {1}" template before updateZeitraum overwrites the
            // label text. Later calls format from this saved copy.
            mBaseTitle = lblTimeSpan.Text;

            lblElementCount.Text = "";
            cbLagerbestand.Checked = true;
            // The target settings stay disabled until "Ziel verwenden" is checked; MemCheckChanged
            // keeps the two in step.
            gbtarget.Enabled = false;

            // The colour rule created below is keyed to this ID, so it has to be set first.
            lvArtikel.ListViewID = 57;
            lvArtikel.SettingsColumnAvailable = SettingsColumn.IsAvailable;

            // This holds the ID of the "Tage auf Lager" header (7). The colour rule below is bound
            // to that column, so the two must change together.
            var iIndexDaysInStock = 0;
            // The first constructor argument is the header ID; updateZeitraum finds "Reichweite
            // Lager" by ID 8. The second value is the column's position. Float columns are rounded
            // to 4 places for display.
            var lsColumns = new List<cylatroListViewExHeader>();
            var lstListViewHeader = new cylatroListViewExHeader(1, 0, "A", "Bezeichnung");
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(2, 1, "B", "Artikelnummer");
            lsColumns.Add(lstListViewHeader);
            // Of all the headers, only this one gets a TextBox edit mode, which makes the
            // Differenz cells editable in the list view.
            lstListViewHeader = new cylatroListViewExHeader(3, 9, "C", "Differenz");
            lstListViewHeader.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(4, 6, "D", "Absatz");
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(5, 7, "E", "Zu bestellen");
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(6, 10, "F", "Tagesverbrauch");
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(7, 8, "G", "Tage auf Lager");
            iIndexDaysInStock = 7;
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(8, 12, "H", "Reichweite Lager");
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(9, 13, "I", "Reichweite Ziel");
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(10, 3, "J", "Bestand");
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(11, 2, "K", "Lieferant");
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(12, 5, "L", "Gesamtbedarf");
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(13, 4, "M", "Bedarf");
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            // The article key is carried as a column but hidden by default. It is rounded to 2
            // places rather than 4.
            lstListViewHeader = new cylatroListViewExHeader(14, 0, "N", "Artikel-ID");
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 2;
            lstListViewHeader.StdVisible = false;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(15, 14, "O", "Aktiv");
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(16, 11, "P", "Zu bestellen abzüglich Tagesverbrauch");
            lstListViewHeader.SQLDbType = SqlDbType.Float;
            lstListViewHeader.RoundHeader = true;
            lstListViewHeader.RoundAnzahlStellen = 4;
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(17, 15, "Q", "Nicht bestellbar");
            lsColumns.Add(lstListViewHeader);
            lstListViewHeader = new cylatroListViewExHeader(18, 16, "R", "Berücksichtigen");
            lsColumns.Add(lstListViewHeader);
            lvArtikel.setListViewHeader(lsColumns);

            // Three text filters, one per search box, each doing a case-insensitive LIKE on a row
            // member. The article search box matches the kArtikel member, the supplier box cFirma,
            // and the article number box cArtNr.
            var filter = new cylatroListViewExFilter("MySuche", txtArtSuche);
            filter.Operation = cylatroListViewExFilterOperation.like_case_insensitive;
            filter.Member = "kArtikel";
            lvArtikel.addFilter(filter);
            filter = new cylatroListViewExFilter("MyLieferantnr", txtSuchLief);
            filter.Operation = cylatroListViewExFilterOperation.like_case_insensitive;
            filter.Member = "cFirma";
            lvArtikel.addFilter(filter);
            filter = new cylatroListViewExFilter("MyArtikelnummer", txtArtNr);
            filter.Operation = cylatroListViewExFilterOperation.like_case_insensitive;
            filter.Member = "cArtNr";
            lvArtikel.addFilter(filter);

            // The colour rule is bound to the list view ID and to column ID 7. Its single
            // sub-colour paints a cell red when its value is "1".
            var lstListViewColors = new List<cylatroListViewExColor>();
            var color = new cylatroListViewExColor(1, iIndexDaysInStock, lvArtikel.ListViewID,
                "Tage auf Lager", "", "Markierung bei sehr langer Lagerdauer");
            color.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.Red, "1", "Sehr lange Lagerdauer"));
            lstListViewColors.Add(color);
            lvArtikel.setListViewColors(lstListViewColors);

            updateZeitraum();
        }

        #endregion Constructor

        #region EventHandler

        /// <summary>
        ///     Füllt die Liste der Bestellvorschläge
        /// </summary>
        private void btnFill_Click(object sender, EventArgs e)
        {
            // ClearListView(true) also lands here, with a null sender and null event args, which
            // this handler does not read.
            fillBestellListe();
        }

        private void MemCheckChanged(object sender, EventArgs e)
        {
            // Unchecking the target option resets the analysis window to the last 30 days,
            // discarding any period chosen in the settings dialog.
            gbtarget.Enabled = cbUseMarge.Checked;
            // Both checkboxes share this handler. The group enablement above runs for either of
            // them, but only the target checkbox touches the analysis dates.
            if (sender == cbUseMarge)
            {
                if (!cbUseMarge.Checked)
                {
                    datAnaEndDat = DateTime.Now;
                    datAnaStartDat = DateTime.Now.AddDays(-30);
                    updateZeitraum();
                }
                else
                {
                    updateZeitraum();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        ///     Füllt die Liste der Bestellvorschläge
        /// </summary>
        private void fillBestellListe()
        {
            // Switches to the wait cursor while the query is built and run.
            Cursor.Current = Cursors.WaitCursor;
            //Zeitraum zu dem Ziel
            var TargetWeeks = 0;
            var Target = 30;
            var sTemp = "";
            // The weeks and days boxes are read only when the target option is on. Otherwise the
            // defaults of 0 weeks and 30 days are used.
            if (cbUseMarge.Checked)
            {
                // The parsed values replace the defaults through the ref arguments.
                cylatroLocalizer.TryParseInt32(txtTargetWeeks.Text, ref TargetWeeks);
                cylatroLocalizer.TryParseInt32(txtTargetDays.Text, ref Target);
            }

            // This is the best-before buffer expression, with the stored value scaled by 1/1000.
            // With the checkbox off, the buffer becomes a literal zero. The secondary sort key
            // then switches to nKopierterMHDPuffer, so rows are still ordered by a buffer value
            // even though it no longer reduces stock.
            var sMHDCheck = "isnull(fLengthy/1000,0)";
            var sMHDCheck2 = "isnull(fLengthy/1000,0)";
            if (!cbCheckMHDBestand.Checked)
            {
                sMHDCheck = "isnull(cast(0 as float)/1000,0)";
                sMHDCheck2 = "isnull(nKopierterMHDPuffer/1000,0)";
            }

            var sLWSum = "";
            var sLWSumGroup = "";
            var sLagersum = "";
            // With open orders counted, the outstanding quantity is subtracted from available
            // stock and added to the minimum order quantity. fInbestellung is added to the demand.
            // All three fragments stay empty when the option is off.
            if (cbBestellteBestand.Checked)
            {
                sLWSum = " - nAnzahlBestellt";
                sLWSumGroup = " + nAnzahlBestellt";
                sLagersum = " + fInbestellung";
            }

            // These are the default extra columns, used when neither average usage nor the target
            // is chosen. For example, with open orders counted, stock 10 and 4 outstanding give
            // fVerfuegbar = 10 - 4 = 6.
            var sColumns = sMHDCheck + " as nMHDSetting, fLagerbestand" + sLWSum +
                           " as fVerfuegbar, fMindestbestellmenge" + sLWSumGroup + " as fMindestMitBestellt, " +
                           sMHDCheck + " as nMHDTage, nAnzahlOrdered" + sLagersum + " as fBedarf";
            var sZiel = "";
            // Base rule: an article is suggested only when its stock minus the best-before buffer
            // (and minus open orders, if chosen) falls below its minimum order quantity.
            var sCondition = " where (fLagerbestand - " + sMHDCheck + ")" + sLWSum + " < fMindestbestellmenge";
            var sLieferantFilter = "";
            // A key of 0 or below adds no condition. Any other key is appended inside the CTE's
            // WHERE through the {6} placeholder.
            if (cboFilter.SelectedPKInteger > 0)
            {
                sLieferantFilter = " and t.kLieferant = " + cboFilter.SelectedPKInteger;
            }

            // Average usage adds a daily need of ordered quantity divided by @Zeitraum. It also
            // suggests an article when one day's need exceeds the available stock. nullif turns a
            // zero ordered quantity into NULL instead of failing on the range division.
            if (cbDurchschnitt.Checked)
            {
                // fReichweite is available stock divided by the quantity ordered in the window.
                // For example, 20 in stock against 40 ordered gives 0.5.
                sColumns = "round(" + sMHDCheck + ", 2) as nMHDSetting, fLagerbestand" + sLWSum +
                           " as fVerfuegbar, " + sMHDCheck + " as nMHDTage, (fLagerbestand" + sLWSum +
                           ") / nullif(nAnzahlOrdered, 0) as fReichweite, fMindestbestellmenge" + sLWSumGroup +
                           " as fMindestMitBestellt, " + sMHDCheck + " as nMHDReserve, nAnzahlOrdered" + sLagersum +
                           " as fBedarf, (fMindestbestellmenge" + sLWSumGroup + ") - " + sMHDCheck +
                           " as fMindestNachMHD, (nAnzahlOrdered" + sLagersum + ") / @Zeitraum as fTagesbedarf";
                // Worked example: 60 ordered over a 30-day window is 2 per day. With 1 available,
                // 2 > 1 holds, so the article is suggested even when it is above its minimum.
                sCondition = " where (fLagerbestand - " + sMHDCheck + ")" + sLWSum +
                             " < fMindestbestellmenge or (nAnzahlOrdered / @Zeitraum) > fLagerbestand" + sLWSum +
                             " - " + sMHDCheck + "";
            }

            // The target option replaces the columns and condition set above. An article qualifies
            // when the available stock is below the weekly-scaled usage or below the minimum. For
            // example, 60 ordered over 30 days with 2 target weeks gives 60 / 30 * 7 * 2 = 28.
            if (cbUseMarge.Checked)
            {
                sColumns = "round(" + sMHDCheck + ", 2) as nMHDSetting, fLagerbestand" + sLWSum +
                           " as fVerfuegbar, fMindestbestellmenge" + sLWSumGroup + " as fMindestMitBestellt, " +
                           sMHDCheck + " as nMHDTage, nAnzahlOrdered" + sLagersum + " as fBedarf";
                // TargetWeeks is inlined as a number. At the default of 0 weeks, the first term
                // becomes "< 0", so only the minimum-quantity rule can select an article unless
                // the available stock is negative.
                sCondition = string.Format(" where (fLagerbestand - " + sMHDCheck + ")" + sLWSum +
                                           " < nAnzahlOrdered / @Zeitraum * 7 * {0} or fLagerbestand" + sLWSum +
                                           " - " + sMHDCheck + " < fMindestbestellmenge", TargetWeeks);
                // fZielBedarf is the ordered quantity per day times the target days. For example,
                // 60 ordered over 30 days with a 30-day target gives 60 / 30 * 30 = 60. The cast
                // to float keeps the division from truncating.
                sZiel = string.Format(
                    ", cast(nAnzahlOrdered as float) / {0} * {1} as fZielBedarf, '{3}' as dAnalyseVon, '{2}' as dAnalyseBis",
                    zeitraum.Days > 0 ? zeitraum.Days : 1, Target, datAnaEndDat.ToShortDateString(),
                    datAnaStartDat.ToShortDateString());
            }

            // These blocks run in order and each later block overwrites sColumns and sCondition.
            // This combined case must therefore come last. It ORs together all three rules from
            // the single options.
            if (cbDurchschnitt.Checked && cbUseMarge.Checked)
            {
                // The combined columns match the average-usage set, with fVerfuegbar listed first.
                sColumns = "fLagerbestand" + sLWSum + " as fVerfuegbar, round(" + sMHDCheck +
                           ", 2) as nMHDSetting, " + sMHDCheck + " as nMHDTage, (fLagerbestand" + sLWSum +
                           ") / nullif(nAnzahlOrdered, 0) as fReichweite, fMindestbestellmenge" + sLWSumGroup +
                           " as fMindestMitBestellt, " + sMHDCheck + " as nMHDReserve, nAnzahlOrdered" + sLagersum +
                           " as fBedarf, (fMindestbestellmenge" + sLWSumGroup + ") - " + sMHDCheck +
                           " as fMindestNachMHD, (nAnzahlOrdered" + sLagersum + ") / @Zeitraum as fTagesbedarf";
                sCondition = string.Format(" where (fLagerbestand - " + sMHDCheck + ")" + sLWSum +
                                           " < nAnzahlOrdered / @Zeitraum * 7 * {0} or fLagerbestand" + sLWSum +
                                           " - " + sMHDCheck +
                                           " < fMindestbestellmenge or (nAnzahlOrdered / @Zeitraum) > fLagerbestand" +
                                           sLWSum + " - " + sMHDCheck + "", TargetWeeks);
            }

            // This is a format template. {0} holds the selected columns, {1} the target columns,
            // {2} the WHERE clause, {3}/{4} the analysis start and end dates, {5} the period in
            // days and {6} the supplier filter. The end date is padded to 23:59:59 so orders
            // created on the last day still count. Dates go in as culture-dependent short-date
            // strings that SQL Server must parse. Only stock articles that are not child articles
            // (nParentArtikel = 0) are considered.
            var SQL = "declare @DatAnalysebeginn as datetime = '{3}' " +
                      "declare @DatAnalyseende as datetime = '{4} 23:59:59' " +
                      "declare @Zeitraum as float = {5} " +
                      ";with TBestandtemp as (select t.kArtikel, t.cArtNr, t.cName, isnull(tlieferant.cFirma, '') as cFirma," +
                      " t.fLagerbestand, t.fMindestbestellmenge," +
                      " isnull((select sum(tla.fAnzahl) from tlieferbestellungpos tla" +
                      " inner join tlieferbestellung tl on tl.klieferbestellung = tla.klieferbestellung" +
                      " where tla.kArtikel = t.kArtikel and tl.dAngelegt between @DatAnalysebeginn and @DatAnalyseende), 0) as nAnzahlOrdered," +
                      " isnull((select sum(tla.fAnzahl - isnull((select sum(fAnzahlGeliefert) from tlieferbestellungwarenein" +
                      " where tlieferbestellungwarenein.klieferbestellungPos = tla.klieferbestellungPos), 0))" +
                      " from tlieferbestellungpos tla where tla.kArtikel = t.kArtikel), 0) as nAnzahlBestellt," +
                      " isnull((select sum(fInbestellung) from tlagerartikel where tlagerartikel.kArtikel = t.kArtikel), 0) as fInbestellung" +
                      " from tartikel t left join tlieferant on tlieferant.kLieferant = t.kLieferant" +
                      " where t.cLagerArtikel = 'Y' and t.nParentArtikel = 0{6}) " +
                      "select kArtikel, cArtNr, cName, cFirma, fLagerbestand, fMindestbestellmenge, nAnzahlOrdered, nAnzahlBestellt, " +
                      sMHDCheck + " as nMHD, nAnzahlOrdered / @Zeitraum as fTagesverbrauch, (fLagerbestand - " +
                      sMHDCheck + ") / nullif(nAnzahlOrdered / @Zeitraum, 0) as fReichweiteTage{1}, {0} from TBestandtemp{2} order by " +
                      sMHDCheck + " desc, " + sMHDCheck2 + " desc, cArtNr";
            // The period is clamped to at least 1 day, because @Zeitraum is a divisor throughout
            // the query. A start and end on the same day would otherwise divide by zero.
            sTemp = string.Format(SQL, sColumns, sZiel, sCondition, datAnaStartDat.ToShortDateString(),
                datAnaEndDat.ToShortDateString(), zeitraum.Days > 0 ? zeitraum.Days : 1, sLieferantFilter);
            // The CTE computes three values per article. nAnzahlOrdered sums supplier-order
            // positions created within the window. nAnzahlBestellt sums ordered minus delivered
            // over all supplier orders, whatever their date. fInbestellung sums the stock-article
            // rows. The outer select adds daily usage and days of coverage, guarding the latter
            // with nullif, and sorts by the buffer expressions and then by article number.
            mBestellVorschlaege.fillListFromDB(sTemp, true);

            // Each loaded row gets dots stripped from its ImageIndex value and a FillNumber member
            // set to NumberOfOrder minus Ordered, stored as text. For example, 12 - 5 is stored as
            // "7".
            foreach (var PColor in mBestellVorschlaege)
            {
                PColor.set("ImageIndex", PColor.get("ImageIndex", true).Replace(".", ""));
                PColor.addOrSetMember("FillNumber",
                    (PColor.getDouble("BasicOrderSuggestions.NumberOfOrder", false) -
                     PColor.getDouble("BasicOrderSuggestions.Ordered", false))
                    .ToString(),
                    SqlDbType.VarChar);
            }

            // The list is rebound and the count label refreshed only after all rows have been
            // adjusted.
            lvArtikel.setDataObjectList(mBestellVorschlaege, true);
            lblElementCount.Text = string.Format("{0} Element(e).", mBestellVorschlaege.getCount());
        }

        /// <summary>
        ///     Übernimmt die aktuell ausgewählten Artikel in die Einkaufsliste des angemeldeten Benutzers
        /// </summary>
        private void uebernehmeInEinkaufsliste()
        {
            // With nothing selected, the method returns without touching the database.
            if (lvArtikel.SelectedIndices.Count == 0)
            {
                return;
            }

            // Remember the first selected row so the view can scroll back near it once the
            // taken-over rows have disappeared.
            var iRemainPosition = lvArtikel.SelectedIndices[0];

            // Each selected row becomes a purchase-list entry for the logged-in user. The quantity
            // comes from the row's fOrder value and the supplier from the article's standard
            // supplier.
            foreach (int iIndex in lvArtikel.SelectedIndices)
            {
                var lvi = lvArtikel.getLVI(iIndex);
                var actArtikel = (jallaZa)lvi.Tag;
                var neuObj = new jallaZaeinkaufsliste();
                neuObj.kArtikel = actArtikel.getInt("kartikel", false);
                neuObj.kBenutzer = DB.kAngemeldeterBenutzer;
                neuObj.fAnzahl = actArtikel.getDouble("fOrder", false);
                neuObj.dErstellt = DateTime.Now;
                neuObj.kLieferant = actArtikel.StandardLieferant;
                try
                {
                    // A duplicate entry surfaces as a SqlException and is handled below as an
                    // update.
                    neuObj.insertInDB();
                }
                catch (SqlException ex)
                {
                    // SQL Server error numbers 2627 and 2601 are unique-key violations, meaning
                    // the article is already on a purchase list. In that case the existing row is
                    // loaded and only its quantity is overwritten with the new suggestion. Any
                    // other SqlException is shown to the user, and the article stays in the
                    // suggestions.
                    if (ex.Number == 2627 || ex.Number == 2601)
                    {
                        var obj = new jallaZaeinkaufsliste();
                        // The existing entry is loaded by the article key before its quantity is
                        // replaced.
                        obj.fillFromDB((int)actArtikel.kArtikel);
                        obj.fAnzahl = actArtikel.getDouble("fOrder", false);
                        obj.updateInDB();
                    }
                    else
                    {
                        cylatroMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1);
                        continue;
                    }
                }

                // Removing from the backing list inside the loop is tolerated because the list
                // view is not rebound until after the loop. The selected indices therefore keep
                // pointing at the rows as they were displayed.
                mBestellVorschlaege.Remove(actArtikel);
            }

            // The view is rebound once, after all rows are processed.
            lvArtikel.setDataObjectList(mBestellVorschlaege, true);
            lblElementCount.Text = string.Format("{0} Element(e).", mBestellVorschlaege.getCount());
            // Clearing the selection stops the old indices from marking different rows in the
            // rebound list.
            lvArtikel.SelectedIndices.Clear();

            // The list has shrunk by the number of taken-over rows, so the remembered index may
            // now lie past the end. For example, taking over the last 3 of 10 rows from index 7
            // leaves 7 rows, and EnsureVisible(7) would be out of range.
            if (lvArtikel.VirtualListSize > iRemainPosition)
            {
                // In Liste hoch zur letztgewählten Position
                lvArtikel.EnsureVisible(iRemainPosition);
            }
        }

        /// <summary>
        ///     Aktualisiert die Anzeige des Analysezeitraums und die Spaltenüberschrift der Lagerreichweite
        /// </summary>
        private void updateZeitraum()
        {
            // Formatting from the saved template keeps the "{0} bis {1}" placeholders available
            // for every later call.
            lblTimeSpan.Text = string.Format(mBaseTitle, datAnaStartDat.ToShortDateString(),
                datAnaEndDat.ToShortDateString());
            // The template for the caption of the stock-coverage column. For example, a 30-day
            // window gives "Reichweite Lager (Basis 30 Tage)".
            var column8c = "Reichweite Lager (Basis {0} Tage)";
            // The period is always recomputed from the two dates. This also replaces the Zeitraum
            // value taken from the settings dialog.
            zeitraum = datAnaEndDat - datAnaStartDat;
            // Header ID 8 is the "Reichweite Lager" column. Its caption shows the day count of the
            // current analysis period.
            cylatroListViewExHeader oColumnMarge = lvArtikel.GetHeaderByID(8);
            // Skips the rename when header 8 is not registered or the view has no columns yet.
            if (oColumnMarge != null && lvArtikel.Columns.Count > 0)
            {
                // The header's Sort value is used as the column's position in the list view.
                lvArtikel.Columns[oColumnMarge.Sort].Text = string.Format(column8c, zeitraum.Days);
            }
        }

        /// <summary>
        /// With bNeu set, the query runs again with the current options. Otherwise the view is
        /// bound to an empty list.
        /// </summary>
        public void ClearListView(bool bNeu = false)
        {
            // With bNeu false, binding an empty list clears the view. mBestellVorschlaege itself
            // is left untouched.
            if (bNeu)
            {
                btnFill_Click(null, null);
            }
            else
            {
                var liTemp = new jallaZaList();
                lvArtikel.setDataObjectList(liTemp, true);
            }
        }

        /// <summary>
        /// Reloading the supplier filter rebuilds its items, so the first entry has to be
        /// relabelled again.
        /// </summary>
        public void refreshData()
        {
            // Reloads the supplier filter so that it reflects the current data.
            cboFilter.Reload();
            if (cboFilter.Items.Count > 0)
            {
                var t = (cylatroComboBoxFilterItem)cboFilter.Items[0];
                t.Name = "Alle Lieferanten";
            }
        }

        #endregion

        #region Fenstereffekt

        /// <summary>
        ///     Markiert alle Einträge in der Bestellvorschlagsliste und übernimmt sie in die Einkaufsliste
        /// </summary>
        private void markiereAlle()
        {
            // Selects every row and immediately takes all of them over into the purchase list.
            lvArtikel.SelectAll(true);
            // Every row that is taken over successfully disappears from the list. Rows whose
            // insert fails with a non-duplicate error remain.
            uebernehmeInEinkaufsliste();
        }

        #endregion

        #region Button/ToolStrip

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Takes over every row, with no prompt first.
            markiereAlle();
        }

        private void btnHilfe_Click(object sender, EventArgs e)
        {
            // Opens the knowledge-base help article through the shell's default handler.
            System.Diagnostics.Process.Start(
                "http://support.example/index.php?_m=knowledgebase&_a=viewarticle&kbarticleid=1048&nav=0,20");
        }

        private void contextStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu items are told apart by their Name strings, so renaming an item in the designer
            // breaks this dispatch.
            if (e.ClickedItem.Name == "ctxStripSelctAll")
            {
                markiereAlle();
            }
            else if (e.ClickedItem.Name == "ctxStripDeSelctAll")
            {
                uebernehmeInEinkaufsliste();
            }
            else if (e.ClickedItem.Name == "ctxStripNotOrderable")
            {
                // With no selection, the user is told to select something, and nothing is flagged.
                if (lvArtikel.SelectedIndices.Count == 0)
                {
                    MessageBoxButtons btnMsg = MessageBoxButtons.OK;
                    var mIcon = MessageBoxIcon.Hand;
                    cylatroMessageBox.Show(
                        "Bitte markieren Sie zuerst mindestens einen Artikel.",
                        btnMsg, mIcon, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Each selected article is flagged as not orderable and removed from the
                // suggestions. The list is then rebound once, after the loop.
                foreach (jallaZa actArtikel in lvArtikel.SelectedCYLATROObjects)
                {
                    // setNichtBestellbar runs once per selected article before that article is
                    // dropped from the suggestions.
                    actArtikel.setNichtBestellbar();
                    mBestellVorschlaege.Remove(actArtikel);
                }

                lvArtikel.setDataObjectList(mBestellVorschlaege, true);
                lblElementCount.Text = string.Format("{0} Element(e).", mBestellVorschlaege.getCount());
                lvArtikel.SelectedIndices.Clear();
            }
        }

        private void ctxSelectAll_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // This name is assigned to ctxBtnEinkaufsliste in the designer, so this branch handles
            // "Nur markierte übernehmen".
            if (e.ClickedItem.Name == "ctxbtnOpenArticle")
            {
                if (lvArtikel.SelectedIndices.Count == 0)
                {
                    MessageBoxButtons mbb = MessageBoxButtons.OK;
                    var mIcon = MessageBoxIcon.Hand;
                    cylatroMessageBox.Show(
                        "Bitte markieren Sie zuerst mindestens einen Artikel.",
                        mbb, mIcon, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Runs only after the empty-selection check above, so the take-over always has at
                // least one row.
                uebernehmeInEinkaufsliste();
            }
        }

        #endregion

        #region Einstellungen

        private void btnEinstellungen_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current window dates. On OK, its start, end and Zeitraum
            // are copied back. For example, a start 14 days before the end leaves zeitraum.Days at
            // 14 after updateZeitraum.
            using (var EinForm = new BestellVorschlaegeEinstellungen())
            {
                EinForm.DateTimeStart = datAnaStartDat;
                EinForm.DateTimeEnde = datAnaEndDat;
                if (EinForm.ShowDialog() == DialogResult.OK)
                {
                    zeitraum = EinForm.Zeitraum;
                    datAnaEndDat = EinForm.DateTimeEnde;
                    datAnaStartDat = EinForm.DateTimeStart;
                    updateZeitraum();
                }
                else
                {
                    // The labels are refreshed even when the dialog is cancelled, so they reflect
                    // the unchanged dates.
                    updateZeitraum();
                }
            }
        }

        #endregion

        #region Artikel

        private void ToolStripItemCtxbtnOpenArticle_Click(object sender, EventArgs e)
        {
            // Opens the article for the current list-view selection. The constructor disables this
            // menu item for users without article-edit rights.
            EinkaufVerwaltung.openArtikelAusPositionen(lvArtikel);
        }

        private void lvArtikelPositionen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The same action as the context-menu item. The constructor unhooks this handler for
            // users without article-edit rights.
            EinkaufVerwaltung.openArtikelAusPositionen(lvArtikel);
        }

        #endregion
    }
}
