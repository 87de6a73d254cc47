/*
 * A settings dialog that shows one tab page per settings area and gives each page's control the
 * shared options proxy, the settings object, or both. The constructor runs in a fixed order: it
 * builds the controls, binds their data sources, adds a hidden progress bar to the footer, then
 * sets up the footer buttons and the debug check boxes. Pressing OK does not close the dialog. It
 * raises BtnOKClicked, so the subscriber decides what happens next. The debug control's actions
 * and log paths are exposed as read-only properties, and its two check boxes report their changes
 * through the form's CheckedChanged event.
 */
#region

using System;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using talteNor.Actions;
using melveFen.Models.Globale;
using talteNor;
using privaNix;
using prireTec.classes.solsaTec;
using mellaRel;
using talteNor.cylatroForm;

#endregion

namespace melveFen.Forms.Einstellungen.Globale
{
    /// <summary>
    /// Each Action and path property reads straight from the debug control on every access, so the
    /// values always reflect that control's current state and are not kept as copies.
    /// </summary>
    public class GlobaleEinstellungen : cylatroForm
    {

        /// <summary>
        ///     Occurs when [button ok clicked].
        /// </summary>
        public event EventHandler BtnOKClicked;

        /// <summary>
        ///     Gets the action log webshop zip files look up path.
        /// </summary>
        /// <value>The action log webshop zip files look up path.</value>
        public SimpleAction ActionLogWebshopZipFilesLookUpPath
            => debug.ActionLogWebshopZipFilesLookUpPath;

        /// <summary>
        ///     Gets the action log file look up path.
        /// </summary>
        /// <value>The action log file look up path.</value>
        public SimpleAction ActionLogFileLookUpPath => debug.ActionLogFileLookUpPath;

        /// <summary>
        ///     Gets the action log file activate.
        /// </summary>
        /// <value>The action log file activate.</value>
        public SimpleAction ActionLogFileActivate => debug.ActionLogFileActivate;

        /// <summary>
        ///     Gets the action webshop log files activate.
        /// </summary>
        /// <value>The action webshop log files activate.</value>
        public SimpleAction ActionWebshopLogFilesActivate
            => debug.ActionWebshopLogFilesActivate;

        /// <summary>
        ///     Gets the webshop log files path.
        /// </summary>
        /// <value>The webshop log files path.</value>
        public string WebshopLogFilesPath => debug.WebshopLogFilesPath;

        /// <summary>
        ///     Gets the log file path.
        /// </summary>
        /// <value>The log file path.</value>
        public string LogFilePath => debug.LogFilePath;


        /// <summary>
        ///     Initializes a new instance of the <see cref="GlobaleEinstellungen" /> class.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <param name="einstellungen">The einstellungen.</param>
        public GlobaleEinstellungen(cylatroOptionsProxy options, cylatroEinstellungen einstellungen)
        {
            // This must run first because InitView, InitProgressBar and the footer lookups all use
            // fields that InitializeComponent creates; calling them earlier would fail with null
            // references.
            InitializeComponent();

            // Every tab control gets the same two instances passed to the constructor rather than
            // separate copies.
            InitView(options, einstellungen);
            // This runs after InitializeComponent because the progress bar is added to
            // dialogFooter, which must already exist.
            InitProgressBar();

            var btnOk = dialogFooter.getButton(cylatroFooterType.Okay);
            btnOk.TabIndex = 0;
            // With DialogResult.None, clicking OK leaves a modal dialog open; only the
            // BtnOKClicked subscriber's response can end it.
            btnOk.DialogResult = DialogResult.None;

            var btnCancel = dialogFooter.getButton(cylatroFooterType.Abort);
            btnCancel.TabIndex = 1;
            // DialogResult.Cancel makes WinForms close a dialog shown with ShowDialog and return
            // Cancel, without any handler.
            btnCancel.DialogResult = DialogResult.Cancel;

            // This is the only reaction to OK in this form: the click is passed on as
            // BtnOKClicked.
            btnOk.Click += BtnOk_Click;

            // Find with searchAllChildren true searches the nested tab pages too. A control with
            // each name must exist and must be a CheckBox: no match throws at [0], and a
            // non-CheckBox becomes null and throws when the handler is attached below.
            var debugbtn1 = Controls.Find(Strings.btnWIDBID, true)[0] as CheckBox;
            var debugbtn2 = Controls.Find(Strings.btnJTLBID, true)[0] as CheckBox;

            // Both boxes share one handler; the sender tells subscribers which box changed.
            debugbtn1.CheckedChanged += btnChanged_CheckedChanged;
            debugbtn2.CheckedChanged += btnChanged_CheckedChanged;
        }


        /// <summary>
        /// Creates a marquee progress bar inside the footer and leaves it hidden. Nothing in this
        /// form shows it, and its Name is what lets it be found later with Controls.Find.
        /// </summary>
        private void InitProgressBar()
        {
            var pb = new cylatroProgressBarMarquee();
            dialogFooter.Controls.Add(pb);
            pb.Name = @"pbTestMSSQLSettings";
            // BoundsSpecified.All applies all four values, placing the bar 10 px from the footer's
            // left and top edges, 300 px wide and 22 px high. The designer makes the footer 42 px
            // high, so 10 + 22 leaves 10 px below the bar.
            pb.SetBounds(10, 10, 300, 22, BoundsSpecified.All);
            pb.Visible = false;
        }


        /// <summary>
        ///     Passes the options and settings to the setting controls.
        /// </summary>
        /// <param name="c">The options.</param>
        /// <param name="einstellungen">The einstellungen.</param>
        private void InitView(cylatroOptionsProxy c, cylatroEinstellungen einstellungen)
        {
            //Init Base
            allgemein.OptionsDataSource = c;
            // Not every control takes both sources. The Anzeige and Stückliste controls get only
            // the options, Zahlung gets only the settings, and the mail server control uses its
            // own DataSource property for the options.
            allgemein.EinstellungenDataSource = einstellungen;

            //Anzeige Einstellungen
            anzeigeEinstellungenControl1.OptionsDataSource = c;

            //Artikel
            artikel.OptionsDataSource = c;
            artikel.EinstellungenDataSource = einstellungen;

            // Auftrag
            auftragAngebotBestellungEinstellungenControl1.OptionsDataSource = c;
            auftragAngebotBestellungEinstellungenControl1.EinstellungenDataSource =
                einstellungen;

            //Zahlung 
            zahlungseinstellungenControl1.EinstellungenDataSource = einstellungen;

            //Stueckliste
            stuecklistenEinstellungen1.OptionsDataSource = c;

            //Debug
            debug.OptionsDataSource = c;
            // The debug control needs both sources because the public Action and path properties
            // above are read from it.
            debug.EinstellungenDataSource = einstellungen;

            //Mailserver
            mailserver.DataSource = c;
        }

        /// <summary>
        ///     Handles the Click event of the BtnOk control.
        /// </summary>
        /// <param name="sender">
        ///     The source of the event.
        /// </param>
        /// <param name="e">
        ///     The <see cref="EventArgs" /> instance containing the event data.
        /// </param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The sender passed on is the OK button, not the form, so subscribers that need the
            // dialog must hold their own reference to it.
            BtnOKClicked?.Invoke(sender, e);
        }

        /// <summary>
        ///     Occurs when one of the debug check boxes changes.
        /// </summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        ///     Forwards the CheckedChanged event of the debug check boxes.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void btnChanged_CheckedChanged(object sender, EventArgs e)
        {
            // The sender passed on is the check box that changed, so subscribers can read its
            // Checked state directly.
            CheckedChanged?.Invoke(sender, e);
        }
        
        #region Designer generated code

        /// <summary>
        ///     The components
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     The dialog footer
        /// </summary>
        private privaNix.cylatroDialogFooter dialogFooter;

        /// <summary>
        ///     The dialog header
        /// </summary>
        private privaNix.cylatroDialogHeader dialogHeader;

        /// <summary>
        ///     The tab control
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;

        /// <summary>
        ///     The artikel page
        /// </summary>
        private System.Windows.Forms.TabPage pageArtikel;

        /// <summary>
        ///     The articles einstellungen
        /// </summary>
        private ArtikelEinstellungenControl artikel;

        /// <summary>
        ///     The allgemein page
        /// </summary>
        private System.Windows.Forms.TabPage pageAllgemein;

        /// <summary>
        ///     The allgemein
        /// </summary>
        private AllgemeinEinstellungenControl allgemein;

        /// <summary>
        ///     The auftrag page
        /// </summary>
        private System.Windows.Forms.TabPage pageAuftrag;

        /// <summary>
        ///     The auftrag angebot bestellung einstellungen1
        /// </summary>
        private AuftragAngebotBestellungEinstellungenControl auftragAngebotBestellungEinstellungenControl1;

        /// <summary>
        ///     The anzeige page
        /// </summary>
        private System.Windows.Forms.TabPage pageAnzeige;


        /// <summary>
        ///     The anzeige einstellungen
        /// </summary>
        private AnzeigeEinstellungenControl anzeigeEinstellungenControl1;

        /// <summary>
        ///     The zahlung page
        /// </summary>
        private System.Windows.Forms.TabPage pageZahlung;

        /// <summary>
        ///     The zahlungseinstellungen1
        /// </summary>
        private ZahlungseinstellungenControl zahlungseinstellungenControl1;

        /// <summary>
        ///     The stueckliste page
        /// </summary>
        private System.Windows.Forms.TabPage pageStueckliste;

        /// <summary>
        ///     The stuecklisten
        /// </summary>
        private StuecklistenEinstellungen stuecklistenEinstellungen1;

        /// <summary>
        ///     The debug page
        /// </summary>
        private System.Windows.Forms.TabPage pageDebug;

        /// <summary>
        ///     The debug
        /// </summary>
        private DebugEinstellungenControl debug;

        /// <summary>
        ///     The mailserver page
        /// </summary>
        private System.Windows.Forms.TabPage pageMailserver;

        /// <summary>
        ///     The mailserver
        /// </summary>
        private GlobaleMaileinstellungenControl mailserver;

        #endregion

        #region Componente Initialization

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer created container components. Only a
            // disposing call, not a finalizer, releases them.
            if (disposing && components != null)
                components.Dispose();

            // The base class disposes the form's child controls and window handle, including the
            // tab controls and the added progress bar.
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            var resources =
                new System.ComponentModel.ComponentResourceManager(typeof(GlobaleEinstellungen));
            dialogFooter = new cylatroDialogFooter();
            dialogHeader = new cylatroDialogHeader();
            tabControl = new System.Windows.Forms.TabControl();
            pageAllgemein = new System.Windows.Forms.TabPage();
            allgemein = new AllgemeinEinstellungenControl();
            pageAnzeige = new System.Windows.Forms.TabPage();
            anzeigeEinstellungenControl1 = new AnzeigeEinstellungenControl();
            pageArtikel = new System.Windows.Forms.TabPage();
            artikel = new ArtikelEinstellungenControl();
            pageAuftrag = new System.Windows.Forms.TabPage();
            auftragAngebotBestellungEinstellungenControl1 = new AuftragAngebotBestellungEinstellungenControl();
            pageStueckliste = new System.Windows.Forms.TabPage();
            stuecklistenEinstellungen1 = new StuecklistenEinstellungen();
            pageZahlung = new System.Windows.Forms.TabPage();
            zahlungseinstellungenControl1 = new ZahlungseinstellungenControl();
            pageDebug = new System.Windows.Forms.TabPage();
            debug = new DebugEinstellungenControl();
            pageMailserver = new System.Windows.Forms.TabPage();
            mailserver = new GlobaleMaileinstellungenControl();
            tabControl.SuspendLayout();
            pageAllgemein.SuspendLayout();
            pageAnzeige.SuspendLayout();
            pageArtikel.SuspendLayout();
            pageAuftrag.SuspendLayout();
            pageStueckliste.SuspendLayout();
            pageZahlung.SuspendLayout();
            pageDebug.SuspendLayout();
            pageMailserver.SuspendLayout();
            SuspendLayout();
            // 
            // dialogFooter
            // 
            dialogFooter.BackColor = System.Drawing.SystemColors.Control;
            dialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6384832)));
            dialogFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6384882)));
            dialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            dialogFooter.Location = new System.Drawing.Point(0, 395);
            dialogFooter.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6384934);
            dialogFooter.Size = new System.Drawing.Size(708, 42);
            dialogFooter.TabIndex = 1;
            dialogFooter.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6384968);
            // 
            // dialogHeader
            // 
            dialogHeader.BackColor = System.Drawing.Color.White;
            dialogHeader.Description = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385002);
            dialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
            dialogHeader.HelpImage = (System.Drawing.Image)null;
            dialogHeader.HelpText = "";
            dialogHeader.HelpUrl = "";
            dialogHeader.Location = new System.Drawing.Point(0, 0);
            dialogHeader.Margin = new System.Windows.Forms.Padding(0);
            dialogHeader.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385140);
            dialogHeader.Size = new System.Drawing.Size(708, 50);
            dialogHeader.TabIndex = 0;
            dialogHeader.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385174);
            dialogHeader.TextImage = (System.Drawing.Image)resources.GetObject(eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385220));
            dialogHeader.TextResourceName = "";
            // 
            // tabControl
            // 
            tabControl.Controls.Add(pageAllgemein);
            tabControl.Controls.Add(pageAnzeige);
            tabControl.Controls.Add(pageArtikel);
            tabControl.Controls.Add(pageAuftrag);
            tabControl.Controls.Add(pageStueckliste);
            tabControl.Controls.Add(pageZahlung);
            tabControl.Controls.Add(pageDebug);
            tabControl.Controls.Add(pageMailserver);
            tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl.Location = new System.Drawing.Point(0, 50);
            tabControl.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385274);
            tabControl.SelectedIndex = 0;
            tabControl.Size = new System.Drawing.Size(708, 345);
            tabControl.TabIndex = 0;
            // 
            // pageAllgemein
            // 
            pageAllgemein.Controls.Add(allgemein);
            pageAllgemein.Location = new System.Drawing.Point(4, 22);
            pageAllgemein.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385322);
            pageAllgemein.Size = new System.Drawing.Size(700, 319);
            pageAllgemein.TabIndex = 1;
            pageAllgemein.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385348);
            pageAllgemein.UseVisualStyleBackColor = true;
            // 
            // allgemein
            // 
            allgemein.AutoSize = true;
            allgemein.Dock = System.Windows.Forms.DockStyle.Fill;
            allgemein.EinstellungenDataSource = null;
            allgemein.Location = new System.Drawing.Point(0, 0);
            allgemein.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385370);
            allgemein.OptionsDataSource = null;
            allgemein.Size = new System.Drawing.Size(700, 319);
            allgemein.TabIndex = 0;
            // 
            // pageAnzeige
            // 
            pageAnzeige.Controls.Add(anzeigeEinstellungenControl1);
            pageAnzeige.Location = new System.Drawing.Point(4, 22);
            pageAnzeige.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385432);
            pageAnzeige.Size = new System.Drawing.Size(700, 319);
            pageAnzeige.TabIndex = 3;
            pageAnzeige.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385454);
            pageAnzeige.UseVisualStyleBackColor = true;
            // 
            // anzeigeEinstellungenControl1
            // 
            anzeigeEinstellungenControl1.AutoSize = true;
            anzeigeEinstellungenControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            anzeigeEinstellungenControl1.Location = new System.Drawing.Point(0, 0);
            anzeigeEinstellungenControl1.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385472);
            anzeigeEinstellungenControl1.OptionsDataSource = null;
            anzeigeEinstellungenControl1.Size = new System.Drawing.Size(700, 319);
            anzeigeEinstellungenControl1.TabIndex = 0;
            // 
            // pageArtikel
            // 
            pageArtikel.Controls.Add(artikel);
            pageArtikel.Location = new System.Drawing.Point(4, 22);
            pageArtikel.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385530);
            pageArtikel.Size = new System.Drawing.Size(700, 319);
            pageArtikel.TabIndex = 0;
            pageArtikel.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385552);
            pageArtikel.UseVisualStyleBackColor = true;
            // 
            // artikel
            // 
            artikel.AutoSize = true;
            artikel.Dock = System.Windows.Forms.DockStyle.Fill;
            artikel.EinstellungenDataSource = null;
            artikel.Location = new System.Drawing.Point(0, 0);
            artikel.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385570);
            artikel.OptionsDataSource = null;
            artikel.Size = new System.Drawing.Size(700, 319);
            artikel.TabIndex = 0;
            // 
            // pageAuftrag
            // 
            pageAuftrag.Controls.Add(auftragAngebotBestellungEinstellungenControl1);
            pageAuftrag.Location = new System.Drawing.Point(4, 22);
            pageAuftrag.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385628);
            pageAuftrag.Padding = new System.Windows.Forms.Padding(3);
            pageAuftrag.Size = new System.Drawing.Size(700, 319);
            pageAuftrag.TabIndex = 2;
            pageAuftrag.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385684);
            pageAuftrag.UseVisualStyleBackColor = true;
            // 
            // auftragAngebotBestellungEinstellungenControl1
            // 
            auftragAngebotBestellungEinstellungenControl1.AutoSize = true;
            auftragAngebotBestellungEinstellungenControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            auftragAngebotBestellungEinstellungenControl1.EinstellungenDataSource = null;
            auftragAngebotBestellungEinstellungenControl1.Location = new System.Drawing.Point(3, 3);
            auftragAngebotBestellungEinstellungenControl1.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385770);
            auftragAngebotBestellungEinstellungenControl1.OptionsDataSource = null;
            auftragAngebotBestellungEinstellungenControl1.Size = new System.Drawing.Size(694, 313);
            auftragAngebotBestellungEinstellungenControl1.TabIndex = 0;
            // 
            // pageStueckliste
            // 
            pageStueckliste.Controls.Add(stuecklistenEinstellungen1);
            pageStueckliste.Location = new System.Drawing.Point(4, 22);
            pageStueckliste.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385862);
            pageStueckliste.Size = new System.Drawing.Size(700, 319);
            pageStueckliste.TabIndex = 5;
            pageStueckliste.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385894);
            pageStueckliste.UseVisualStyleBackColor = true;
            // 
            // stuecklistenEinstellungen1
            // 
            stuecklistenEinstellungen1.AutoSize = true;
            stuecklistenEinstellungen1.Dock = System.Windows.Forms.DockStyle.Fill;
            stuecklistenEinstellungen1.Location = new System.Drawing.Point(0, 0);
            stuecklistenEinstellungen1.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385920);
            stuecklistenEinstellungen1.OptionsDataSource = null;
            stuecklistenEinstellungen1.Size = new System.Drawing.Size(700, 319);
            stuecklistenEinstellungen1.TabIndex = 0;
            // 
            // pageZahlung
            // 
            pageZahlung.Controls.Add(zahlungseinstellungenControl1);
            pageZahlung.Location = new System.Drawing.Point(4, 22);
            pageZahlung.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6385974);
            pageZahlung.Size = new System.Drawing.Size(700, 319);
            pageZahlung.TabIndex = 4;
            pageZahlung.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6386024);
            pageZahlung.UseVisualStyleBackColor = true;
            // 
            // zahlungseinstellungenControl1
            // 
            zahlungseinstellungenControl1.AutoSize = true;
            zahlungseinstellungenControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            zahlungseinstellungenControl1.EinstellungenDataSource = null;
            zahlungseinstellungenControl1.Location = new System.Drawing.Point(0, 0);
            zahlungseinstellungenControl1.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6386070);
            zahlungseinstellungenControl1.Size = new System.Drawing.Size(700, 319);
            zahlungseinstellungenControl1.TabIndex = 0;
            // 
            // pageDebug
            // 
            pageDebug.Controls.Add(debug);
            pageDebug.Location = new System.Drawing.Point(4, 22);
            pageDebug.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6386130);
            pageDebug.Size = new System.Drawing.Size(700, 319);
            pageDebug.TabIndex = 6;
            pageDebug.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6386148);
            pageDebug.UseVisualStyleBackColor = true;
            // 
            // debug
            // 
            debug.Dock = System.Windows.Forms.DockStyle.Fill;
            debug.EinstellungenDataSource = null;
            debug.Location = new System.Drawing.Point(0, 0);
            debug.LogFilePath = "";
            debug.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6386162);
            debug.OptionsDataSource = null;
            debug.Size = new System.Drawing.Size(700, 319);
            debug.TabIndex = 0;
            debug.WebshopLogFilesPath = "";
            // 
            // pageMailserver
            // 
            pageMailserver.Controls.Add(mailserver);
            pageMailserver.Location = new System.Drawing.Point(4, 22);
            pageMailserver.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6386206);
            pageMailserver.Padding = new System.Windows.Forms.Padding(3);
            pageMailserver.Size = new System.Drawing.Size(700, 319);
            pageMailserver.TabIndex = 7;
            pageMailserver.Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6386248);
            pageMailserver.UseVisualStyleBackColor = true;
            // 
            // mailserver
            // 
            mailserver.DataSource = null;
            mailserver.Dock = System.Windows.Forms.DockStyle.Fill;
            mailserver.EbayVersandmailAusWawi = false;
            mailserver.EbayZahlungsmailAusWawi = false;
            mailserver.Location = new System.Drawing.Point(3, 3);
            mailserver.Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6386264);
            mailserver.ShopVersandmailAusWawi = false;
            mailserver.ShopZahlungsmailAusWawi = false;
            mailserver.Size = new System.Drawing.Size(694, 313);
            mailserver.TabIndex = 0;
            // 
            // GlobaleEinstellungen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new System.Drawing.Size(708, 437);
            Controls.Add(tabControl);
            Controls.Add(dialogFooter);
            Controls.Add(dialogHeader);
            MinimumSize = new System.Drawing.Size(669, 475);
            Name = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6386310);
            Text = eus4fsUra60Dryv9b2.eSTtrkpk2xnMmkLUTv.eHJNYN113(6386354);
            tabControl.ResumeLayout(false);
            pageAllgemein.ResumeLayout(false);
            pageAllgemein.PerformLayout();
            pageAnzeige.ResumeLayout(false);
            pageAnzeige.PerformLayout();
            pageArtikel.ResumeLayout(false);
            pageArtikel.PerformLayout();
            pageAuftrag.ResumeLayout(false);
            pageAuftrag.PerformLayout();
            pageStueckliste.ResumeLayout(false);
            pageStueckliste.PerformLayout();
            pageZahlung.ResumeLayout(false);
            pageZahlung.PerformLayout();
            pageDebug.ResumeLayout(false);
            pageMailserver.ResumeLayout(false);
            ResumeLayout(false);
        }
        
        #endregion
        

    }
}
