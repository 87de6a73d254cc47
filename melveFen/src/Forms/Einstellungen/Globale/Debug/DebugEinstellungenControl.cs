/*
 * Settings page for the debug and log options: checkboxes, a folder picker for shop-sync log
 * files, seven combo boxes for log cleanup intervals with size labels beside them, and a
 * usage-statistics button. The constructor builds the controls, replaces their designer texts with
 * localized resources, wires the consent action to its button and shows that group only when the
 * consent service is active. InitializeBinding ties data-source properties to the controls through
 * the binder. Assigning DataSource stores it first and then fills the size labels from it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Settings;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Stammdaten.Contracts.UsageStatistics.ApplicationServices;
using static melveFen.Forms.Einstellungen.Resources.GlobaleEinstellungenResources;

namespace melveFen.Forms.Einstellungen.Globale.Debug
{
    [ToolboxItem(false)]
    internal sealed partial class DebugEinstellungenControl : cylatroUserControl, IUserControl<DebugEinstellungenControl, DebugEinstellungenDataSource>, ILocalizable
    {
        private readonly SimpleAction _showUsageStatisticsConsent = new();
        /// <summary>
        /// Display text to day count for every cleanup-interval combo box. 0 stands for the "never"
        /// entry, and months are counted as 31 days, so three months gives 3 × 31 = 93 and twelve
        /// months gives 372. The keys are resource strings, so if two of them had the same text,
        /// the collection initializer's Add would throw at construction.
        /// </summary>
        private readonly Dictionary<string, int> _intervalle = new()
        {
            { TapPage_Debug_Intervall_Nie, 0 },
            { TapPage_Debug_Intervall_Ein_Tag, 1 },
            { TapPage_Debug_Intervall_Zwei_Tage, 2 },
            { TapPage_Debug_Intervall_Sieben_Tage, 7 },
            { TapPage_Debug_Intervall_Vierzehn_Tage, 14 },
            { TapPage_Debug_Intervall_Ein_Monat, 31 },
            { TapPage_Debug_Intervall_Drei_Monate, 93 },
            { TapPage_Debug_Intervall_Sechs_Monate, 186 },
            { TapPage_Debug_Intervall_Neun_Monate, 279 },
            { TapPage_Debug_Intervall_Zwoelf_Monate, 372 },
        };

        public DebugEinstellungenControl()
        {
            // Must run before InitializeLocalizations, which writes Text on controls that only
            // exist after this call.
            InitializeComponent();
            InitializeLocalizations();

            // The button is bound to the action that ShowUsageStatisticsConsent exposes to
            // callers.
            _showUsageStatisticsConsent.Bind(btnConfigUsageStatistics);

            // Resolved per construction; when IsActive is false the whole usage-statistics group
            // stays hidden.
            var showUsageStatisticsConsent = this.GetDependencyResolver().GetInstance<IUsageStatisticsConsentUiService>();
            gbUsageStatistics.Visible = showUsageStatisticsConsent.IsActive;
        }

        /// <summary>
        /// Kept out of the property grid and designer serialization; `new` hides the base
        /// DataSource with this typed one.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DebugEinstellungenDataSource DataSource
        {
            get => this.GetDataSource();
            set
            {
                // Stored before InitializeStatus runs, because InitializeStatus reads the value
                // back through the getter.
                this.SetDataSource(value);
                InitializeStatus();
            }
        }

        public ISimpleAction ShowUsageStatisticsConsent => _showUsageStatisticsConsent;

        public void InitializeLocalizations()
        {
            // Fills the two placeholders of the resource format with the text and all-files
            // patterns, replacing the designer filter.
            saveLogdateiDialog.Filter = string.Format(
                TapPage_Debug_SaveFileDialog_Allgemeine_Logdatei_Filter,
                "*.txt",
                "*.*");
            saveLogdateiDialog.Title = TapPage_Debug_SaveFileDialog_Allgemeine_Logdatei_Title;

            // The tooltip text is set again here because the designer tooltip is replaced by the
            // localized one.
            cbWebshopLogdateienErstellen.Text = TapPage_Debug_CheckBox_Shop_Logdatei_Aktivieren;
            ToolTipProvider.SetToolTip(cbWebshopLogdateienErstellen, TapPage_Debug_CheckBox_Shop_Logdatei_Aktivieren_ToolTip);

            gbLogbücher.Text = TapPage_Debug_GroupBox_Automatisch_Loeschen;
            lblLogWawi.Text = TapPage_Debug_Label_Wawi;
            lblLogEbay.Text = TapPage_Debug_Label_eBay;
            lblLogAmazon.Text = TapPage_Debug_Label_Amazon;
            lblLogWorkflow.Text = TapPage_Debug_Label_Workflow;
            lblLogAuftragshistorie.Text = TapPage_Debug_Label_Auftragshistorie;
            cbAuftragsabschluss.Text = TapPage_Debug_CheckBox_Auftragsabschluss;
            gbAuftragshistorie.Text = TapPage_Debug_GroupBox_Auftragshistorie;
            cbAuftragshistorie.Text = TapPage_Debug_CheckBox_Auftragshistorie;

            gbLogDatei.Text = TapPage_Debug_GroupBox_Logdateien;
            lblWebshopLogdateienErstellen.Text = TapPage_Debug_Label_Pfad_Waehlen;
            lblHinweis.Text = TapPage_Debug_Label_Hinweis;

            gbWorkflows.Text = TapPage_Debug_GroupBox_Workflows;
            cbWorkflowsDeaktivieren.Text = TapPage_Debug_CheckBox_Workflows_Deaktivieren;

            cbShopLogDateienBeibehalten.Text = TapPage_Debug_CheckBox_Shop_Logdatei_Dauerhaft_Beibehalten;
            lblDraderio.Text = TapPage_Debug_Label_Draderio;
            lblRestApi.Text = TabPage_Debug_Label_RestApi;

            btnConfigUsageStatistics.Text = TabPage_Debug_Button_UsageStatisticsConsent;
            gbUsageStatistics.Text = TabPage_Debug_Groupbox_UsageStatistics;
        }

        protected override void InitializeBinding()
        {
            this.GetBinder().BindEnabled(
                cbWebshopLogdateienErstellen,
                lblWebshopLogdateienErstellen,
                fcWebshopLogdateienErstellen);

            this.GetBinder().Bind(data => data.WebshopLogdateiPfad, fcWebshopLogdateienErstellen);
            this.GetBinder().Bind(data => data.WebshopLogdateiErstellen, cbWebshopLogdateienErstellen);
            this.GetBinder().Bind(data => data.WorkflowsDeaktivieren, cbWorkflowsDeaktivieren);
            // All seven interval combo boxes receive the same _intervalle table, so each offers
            // identical choices and day values.
            this.GetBinder().Bind(data => data.WawiProtokollBereinigungsintervall, cmbIntervalWawi, _intervalle);
            this.GetBinder().Bind(data => data.EbayProtokollBereinigungsintervall, cmbIntervalEazyAuction, _intervalle);
            this.GetBinder().Bind(data => data.AmazonProtokollBereinigungsintervall, cmbIntervalAmazon, _intervalle);
            this.GetBinder().Bind(data => data.WorkflowProtokollBereinigungsintervall, cmbIntervalWorkflow, _intervalle);
            this.GetBinder().Bind(data => data.AuftragshistorieProtokollBereinigungsintervall, cmbIntervalAuftragshistorie, _intervalle);
            this.GetBinder().Bind(data => data.CylatroDraderioProtokollBereinigungsintervall, cmbIntervalCYLATRODraderio, _intervalle);
            this.GetBinder().Bind(data => data.RestApiProtokollBereinigungsintervall, cmbIntervalRestApiLogs, _intervalle);
            this.GetBinder().Bind(data => data.AuftragshistorieAbAuftragsabschluss, cbAuftragsabschluss);
            this.GetBinder().Bind(data => data.AuftragshistorieAktivieren, cbAuftragshistorie);
            this.GetBinder().Bind(data => data.FehlerberichteAutomatischSenden, cbAutoUploadErrorLogs);
            // The "keep permanently" checkbox is bound to DoNotDeleteShopDebugLogs, the only
            // property here with an English name.
            this.GetBinder().Bind(data => data.DoNotDeleteShopDebugLogs, cbShopLogDateienBeibehalten);
        }

        /// <summary>
        /// Copies each log table's info string into the size label next to its interval combo box.
        /// With a null DataSource every label becomes empty, which replaces the designer's "-"
        /// placeholder. It runs from the DataSource setter, so the labels show the values present
        /// at assignment time.
        /// </summary>
        private void InitializeStatus()
        {
            lblSizeAmazon.Text = DataSource is null
                ? string.Empty
                : DataSource.AmazonProtokollTabelleninfo;
            lblSizeEazyAuction.Text = DataSource is null
                ? string.Empty
                : DataSource.EbayProtokollTabelleninfo;
            lblSizeWawi.Text = DataSource is null
                ? string.Empty
                : DataSource.WawiProtokollTabelleninfo;
            lblSizeWorkflow.Text = DataSource is null
                ? string.Empty
                : DataSource.WorkflowProtokollTabelleninfo;
            lblSizeAuftragshistorie.Text = DataSource is null
                ? string.Empty
                : DataSource.AuftragshistorieProtokollTabelleninfo;
            lblSizeCylatroDraderioLogs.Text = DataSource is null
                ? string.Empty
                : DataSource.CylatroDraderioProtokollTabelleninfo;
            lblSizeRestApiLogs.Text = DataSource is null
                ? string.Empty
                : DataSource.RestApiProtokollTabelleninfo;
        }
    }
}
