/*
 * A WinForms panel for one sub-statistic that keeps a list of evaluation templates, runs them all
 * in the background and shows each template's result in its own tab. Setting DataSource binds the
 * panel, points the tree at the template collection and restores the saved templates, or creates
 * one default template when nothing usable is stored. The tree and the tab control are kept in
 * step through the _tappages map: FuegeNeuesChartHinzu and EntferneChart maintain it, and a tree
 * selection fires an action that brings the matching tab to the front. A run disables the panel's
 * controls and DataSource.CanExecute, evaluates every template with the current filter on a pool
 * thread, and turns them back on in one of two continuations on the UI thread. SichereZustand
 * writes the templates back without their filters, under the same SubStatistikId that LadeDaten
 * reads.
 */
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Framework.Core.Attributes;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Statistik.Logik.Auswertung;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using CYLATRO.Statistik.Oeffentlich.Models;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList;
using melveFen.Forms.Statistik.Resources;
using melveFen.Forms.Statistik.TypStatistiken.Controls;
using melveFen.Forms.Statistik.TypStatistiken.Einstellungen;
using melveFen.Forms.Statistik.TypStatistiken.Model.ListViewItems;
using melveFen.Forms.Statistik.VorlagenVerwaltung;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace melveFen.Forms.Statistik.TypStatistiken
{
    /// <summary>
    /// The panel only works once DataSource has been set. Until then LadeDaten, the action handlers
    /// and Auswertung would dereference a null DataSource, and only SichereZustand catches that.
    /// </summary>
    [ToolboxItem(false)]
    public class SubStatistikControl : cylatroUserControl, ILocalizable
    {
        /// <summary>
        /// One logger is shared by all instances. It records added, removed and evaluated templates
        /// and logs failed saves and loads as fatal.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(SubStatistikControl));

        /// <summary>
        /// Links this control to its SubStatistikDataSource and is given errorProvider1. The
        /// DataSource property reads and writes through it.
        /// </summary>
        private readonly ObjectBinder<SubStatistikControl, SubStatistikDataSource> _binder;
        /// <summary>
        /// Typed wrapper around dtlChartAreas. Its DataSource is the template collection (see
        /// Diagramme), and its SelectedItem feeds the delete and selection actions.
        /// </summary>
        private readonly TypedDataTreeView<StatistikTreeItem> _tvStatistikVorlagen;
        /// <summary>
        /// Bound to btnAuswertungStarten in InitializeBindings. It has no element and no predicate.
        /// </summary>
        private readonly SimpleAction _auswertungStartenAction = new SimpleAction();
        /// <summary>
        /// Both element actions are only enabled when an element is set.
        /// LvDiagrammeSelectionChanged feeds them from the tree selection.
        /// </summary>
        private readonly ElementAction<StatistikTreeItem> _loescheDiagrammAction = ActionFactory.Create<StatistikTreeItem>(dia => dia != null);
        /// <summary>
        /// No button is bound to this action. Only code fires it, from LvDiagrammeSelectionChanged
        /// and ZeigeErgebnisseAn, to switch the visible tab.
        /// </summary>
        private readonly ElementAction<StatistikTreeItem> _lvStatistikDiagrammEinstellungSelektionChangedAction = ActionFactory.Create<StatistikTreeItem>(dia => dia != null);
        private readonly SimpleAction _neuesDiagrammAction = new SimpleAction();
        /// <summary>
        /// Maps each template model returned by AddVorlage to the tab page that shows it.
        /// GetTapPage reads it, and FuegeNeuesChartHinzu and EntferneChart are the only writers.
        /// </summary>
        private readonly Dictionary<SubStatistikVorlage, TabPage> _tappages = [];
        /// <summary>
        /// Holds the latest run. A new start replaces it without waiting for or cancelling the
        /// earlier run.
        /// </summary>
        private Task<Dictionary<SubStatistikVorlage, MatrixList>> _auswertungsTask;

        /// <summary>
        /// Setup order matters: the designer controls must exist before the wrappers that take
        /// them, and event wiring waits for a real runtime.
        /// </summary>
        public SubStatistikControl()
        {
            InitializeComponent();

            // errorProvider1 and dtlChartAreas are created by InitializeComponent, so both
            // wrappers must be built after that call.
            _binder = new ObjectBinder<SubStatistikControl, SubStatistikDataSource>(this, errorProvider1);
            _tvStatistikVorlagen = new TypedDataTreeView<StatistikTreeItem>(dtlChartAreas);

            // Bindings need a live DataSource and services, so they are skipped in the designer.
            // Localizations run in both cases.
            if (!DesignMode)
            {
                InitializeBindings();
            }

            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SubStatistikDataSource DataSource
        {
            get { return _binder.DataSource; }
            set
            {
                _binder.DataSource = value;
                // The tree must point at the new collection before LadeDaten fills it, so the
                // added templates show up in the tree. LadeDaten reads DataSource without a null
                // check, so a null value throws here.
                Diagramme = value?.VorlagenSammlung;
                LadeDaten();
            }
        }

        /// <summary>
        /// Write-only switch for the controls this panel owns. ZeigeErgebnisseAn and ZeigeFehlerAn
        /// turn it back on, together with DataSource.CanExecute.
        /// </summary>
        private bool CanExecute
        {
            set
            {
                dtlChartAreas.Enabled = value;
                btnAuswertungStarten.Enabled = value;
                btnLoescheDiagramm.Enabled = value;
                btnNeuesDiagramm.Enabled = value;
            }
        }

        /// <summary>
        /// These four properties expose the action fields through their interfaces.
        /// InitializeBindings attaches the Run handlers through them, while Bind, Element and Fire
        /// go through the concrete fields.
        /// </summary>
        private ISimpleAction AuswertungStartenAction
        {
            get { return _auswertungStartenAction; }
        }

        private IElementAction<StatistikTreeItem> SelektierteAuswertungChangedAction
        {
            get { return _lvStatistikDiagrammEinstellungSelektionChangedAction; }
        }

        private ISimpleAction NeuesDiagrammAction
        {
            get { return _neuesDiagrammAction; }
        }

        private IElementAction<StatistikTreeItem> LoescheDiagrammAction
        {
            get { return _loescheDiagrammAction; }
        }

        private StatistikTreeItemList Diagramme
        {
            // A direct cast: a null source gives null, and a source of any other type throws.
            get { return (StatistikTreeItemList)_tvStatistikVorlagen.DataSource; }
            set { _tvStatistikVorlagen.DataSource = value; }
        }

        /// <summary>
        /// Replaces the fixed German texts set in InitializeComponent with resource strings.
        /// Because it runs outside the DesignMode check, the designer shows them too.
        /// </summary>
        public void InitializeLocalizations()
        {
            groupBox1.Text = SubStatistikResources.SubStatistikControl_GroupBox_Vorlagen_Einstellungen;
            btnNeuesDiagramm.Text = SubStatistikResources.SubStatistikControl_Button_Neue_Vorlage;
            btnLoescheDiagramm.Text = SubStatistikResources.SubStatistikControl_Button_Loesche_Vorlage;
            dtlChartAreas.EmptyListMessage = SubStatistikResources.SubStatistikControl_ListView_Vorlagen_EmptyMessage;
            btnAuswertungStarten.Text = SubStatistikResources.SubStatistikControl_Button_Auswertung_Starten;
        }

        /// <summary>
        /// Exceptions are logged and swallowed, so closing the panel never fails because of saving.
        /// </summary>
        public void SichereZustand()
        {
            try
            {
                // A null DataSource throws here and ends in the catch below, so nothing is saved.
                var vorlagen = DataSource.VorlagenSammlung.HoleVorlagen();
                foreach (var vorlage in vorlagen)
                {
                    // Filters belong to the current session and are not persisted. They are
                    // stripped from every template before saving, so a restored template starts
                    // without the filter of the last run.
                    vorlage.Auswertungsvorlage.FilterList.Clear();
                }
                // Saved under SubStatistikId, the key LadeDaten uses. Saving the same id again
                // overwrites the earlier list.
                SubStatistikVorlagenManager.SichereZustand(DataSource.SubStatistikId, vorlagen);
            }
            catch (Exception ex)
            {
                Logger.Fatal("Der Zustand konnte nicht gesichert werden.", ex);
            }
        }

        private void LadeDaten()
        {
            // A fresh DataSource reloads from the store each time, so restored templates are added
            // to whatever collection the new source brings.
            var vorlagen = SubStatistikVorlagenManager.LadeVorlagen(DataSource.SubStatistikId);
            // Both a missing and an empty saved state lead to exactly one default template, so the
            // panel never opens without at least one tab.
            if (vorlagen == null || vorlagen.Count == 0)
            {
                // The default template also gets its tab and is scrolled to, through
                // ErzeugeNeueVorlage.
                ErzeugeNeueVorlage();
            }
            else
            {
                try
                {
                    foreach (var vorlage in vorlagen)
                    {
                        // AddVorlage rebuilds a model from the stored evaluation part, result part
                        // and name. That returned model, not the stored one, becomes the key in
                        // _tappages.
                        var model = DataSource.VorlagenSammlung.AddVorlage(vorlage.Auswertungsvorlage, vorlage.Ergebnisvorlage, vorlage.Name);
                        FuegeNeuesChartHinzu(model);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Fatal("Der letzte Zustand konnte nicht geladen werden.", ex);
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                           .ShowError(ex, SubStatistikResources.SubStatistikControl_Error_Daten_Laden_Title, SubStatistikResources.SubStatistikControl_Error_Daten_Laden);
                    // After a failed restore the saved state is overwritten with an empty list.
                    // The next LadeDaten then finds no templates and creates a fresh default one
                    // instead of failing again. Templates added before the exception stay in the
                    // collection and in the tabs.
                    SubStatistikVorlagenManager.SichereZustand(DataSource.SubStatistikId, []);
                }
            }

            // Runs on every path, including after a failed restore, so any child nodes of the
            // templates are visible at once.
            dtlChartAreas.ExpandAll();
        }

        private void InitializeBindings()
        {
            // A tree selection change is the only thing that sets the delete action's element and
            // drives the tab switch.
            _tvStatistikVorlagen.TreeView.SelectionChanged += LvDiagrammeSelectionChanged;

            AuswertungStartenAction.Run += AuswertungStartenAction_Run;
            LoescheDiagrammAction.Run += LoescheDiagrammAction_Run;
            NeuesDiagrammAction.Run += NeuesDiagrammAction_Run;
            SelektierteAuswertungChangedAction.Run += SelektierteAuswertungChangedAction_Run;

            // Only the three user-triggered actions get buttons. The selection action stays
            // unbound and is fired from code.
            _auswertungStartenAction.Bind(btnAuswertungStarten);
            _neuesDiagrammAction.Bind(btnNeuesDiagramm);
            _loescheDiagrammAction.Bind(btnLoescheDiagramm);
        }

        private void SelektierteAuswertungChangedAction_Run(object sender, ActionRunEventArgs<StatistikTreeItem> e)
        {
            // Only the parent template (Modulvater) decides which tab is shown, so selecting a
            // child node also jumps to its template's tab.
            var vorlage = e.Element?.Modulvater.Vorlage;
            if (vorlage != null)
            {
                ScrollAufChart(vorlage);
            }
        }

        private void LoescheDiagrammAction_Run(object sender, ActionRunEventArgs<StatistikTreeItem> e)
        {
            // Run can arrive without a selection, and then nothing is deleted.
            if (e.Element == null)
            {
                return;
            }

            // Deletion always works on the parent template, even if a child node was selected. Its
            // children are removed from the collection together with it.
            var element = e.Element.Modulvater;

            // Fuer den Benutzer unsichtbares Zeug loeschen.
            DataSource.VorlagenSammlung.RemoveAll(element.LadeAlleKinder());
            
            EntferneChart(element.Vorlage);
        }

        /// <summary>
        /// Runs on a pool thread, so it reads DataSource and changes each template's FilterList off
        /// the UI thread. An exception from any template faults the whole task and drops the
        /// results collected so far. A template that appears twice in HoleVorlagen makes result.Add
        /// throw the same way.
        /// </summary>
        private Dictionary<SubStatistikVorlage, MatrixList> Auswertung()
        {
            var result = new Dictionary<SubStatistikVorlage, MatrixList>();
            foreach (var vorlage in DataSource.VorlagenSammlung.HoleVorlagen())
            {
                var aVorlage = vorlage.Auswertungsvorlage;
                // The current filter is attached only for the length of one evaluation and removed
                // again afterwards. If StarteAuswertung throws, the filter stays in the list, and
                // SichereZustand clears it again before saving.
                aVorlage.FilterList.Clear();
                aVorlage.FilterList.Add(DataSource.Filter);
                // Each template's description is logged just before it is evaluated, so the log
                // shows which template was running if a run fails.
                Logger.Info(aVorlage.Beschreibung);
                // Evaluates one template with only the current filter attached. The raw MatrixList
                // it returns is wrapped for display later in ZeigeErgebnisseAn.
                var mergeAuswertung = AuswertungsVorlageFactory.StarteAuswertung(aVorlage);
                aVorlage.FilterList.Clear();
                result.Add(vorlage, mergeAuswertung);
            }
            return result;
        }

        private void AuswertungStartenAction_Run(object sender, EventArgs eventArgs)
        {
            StarteAuswertung();
        }

        private void StarteAuswertung()
        {
            // Marquee style is used because Auswertung reports no progress count, only that work
            // is running.
            lblProgressText.Visible = true;
            pbProgress.Visible = true;
            pbProgress.Style = ProgressBarStyle.Marquee;
            CanExecute = false;
            DataSource.CanExecute = false;
            lblProgressText.Text = SubStatistikResources.SubStatistikControl_Label_ProgressText;

            // Auswertung runs on a pool thread while the UI stays responsive. The templates
            // collection must not change meanwhile, which is why CanExecute disables adding,
            // deleting and starting just above.
            _auswertungsTask = Task.Factory.StartNew(Auswertung);

            // Both continuations run on the UI synchronization context captured here, so
            // StarteAuswertung must be called from the UI thread. NotOnFaulted also lets a
            // cancelled task through, where reading t.Result would throw.
            _auswertungsTask.ContinueWith(t => ZeigeErgebnisseAn(t.Result), CancellationToken.None, TaskContinuationOptions.NotOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
            // Exactly one of the two continuations runs for a finished task. Either way the
            // controls are turned back on and the progress display is hidden.
            _auswertungsTask.ContinueWith(t => ZeigeFehlerAn(t.Exception), CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Restores the same state as a successful run but leaves every tab's previous result
        /// untouched. The AggregateException wraps whatever Auswertung threw.
        /// </summary>
        private void ZeigeFehlerAn(AggregateException exception)
        {
            CanExecute = true;
            DataSource.CanExecute = true;
            lblProgressText.Visible= false;
            pbProgress.Visible = false;
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(exception);
        }

        /// <summary>
        /// Runs on the UI thread. It re-enables the panel first, then writes each template's new
        /// result into its tab.
        /// </summary>
        private void ZeigeErgebnisseAn(Dictionary<SubStatistikVorlage, MatrixList> werte)
        {
            CanExecute = true;
            DataSource.CanExecute = true;
            // Anzeigen der Ergebnisse
            foreach (var pair in werte)
            {
                Logger.Info("Ergebnisse der Vorlage '" + pair.Key.Name + "' werden aufbereitet.");
                var vorlage = pair.Key;
                // The raw matrix is wrapped once and stored on the template's result part. The
                // tab's list view shows that same instance, so the displayed result travels with
                // the template.
                pair.Key.Ergebnisvorlage.SerienInhalte = new XBasedMatrixList(pair.Value);
                // Every key in the results has a tab here, since templates are added through
                // FuegeNeuesChartHinzu. A template without one makes GetTapPage return null and
                // the next line throw.
                var liste = GetListViewByVorlage(vorlage);
                liste.Ergebnisse = pair.Key.Ergebnisvorlage.SerienInhalte;
            }

            // The selection action is fired again so the tab of the selected template is brought
            // to the front after the results arrive.
            _lvStatistikDiagrammEinstellungSelektionChangedAction.Element = _tvStatistikVorlagen.SelectedItem;
            // If nothing is selected, the element is null and the Run handler does nothing, so the
            // current tab stays in front.
            _lvStatistikDiagrammEinstellungSelektionChangedAction.Fire();

            // The progress display is hidden only after every tab has received its result.
            lblProgressText.Visible = false;
            pbProgress.Visible = false;
        }

        private void NeuesDiagrammAction_Run(object sender, EventArgs e)
        {
            ErzeugeNeueVorlage();
        }

        private void ErzeugeNeueVorlage()
        {
            // A new template uses the first formula, so DataSource.Formeln must not be empty, or
            // First throws. The time restriction defaults to the current month.
            var neueVorlage = new StatistikAuswertungsVorlage(0)
            {
                GewaehlteGruppierung = BaukastenAuswaehlbareFelder.StandardGruppierungBausteinAuswahl,
                GewaehlteAuffaecherung = BaukastenAuswaehlbareFelder.StandardAuffaecherungBausteinAuswahl,
                Auswertungsformel = DataSource.Formeln.First(),
                BausteinZeitlicheEinschraenkung = BausteinZeitlicheEinschraenkung.DieserMonat,
                OptionaleEinstellungen = BaukastenAuswertungsModule.LadeOptionalVerfuegbareEinstellungen(DataSource.Formeln.First()),
            };
            Logger.Info("Neue Vorlage wurde erzeugt.");

            // The model returned by AddVorlage is the one shown in the tree, given a tab and
            // scrolled to. neueVorlage itself is not used as a key.
            var vorlage = DataSource.VorlagenSammlung.AddVorlage(neueVorlage);

            FuegeNeuesChartHinzu(vorlage);

            // Each new template, including the default one created when no saved state exists,
            // becomes the visible tab at once.
            ScrollAufChart(vorlage);
        }

        /// <summary>
        /// A cleared selection sets both elements to null, which the predicates of both element
        /// actions treat as not executable.
        /// </summary>
        private void LvDiagrammeSelectionChanged(object sender, EventArgs e)
        {
            var model = _tvStatistikVorlagen.SelectedItem;
            _loescheDiagrammAction.Element = model;
            _lvStatistikDiagrammEinstellungSelektionChangedAction.Element = _tvStatistikVorlagen.SelectedItem;
            _lvStatistikDiagrammEinstellungSelektionChangedAction.Fire();
        }

        /// <summary>
        /// Builds one tab per template: a result view with its own title hidden, placed in a page
        /// captioned with the template name.
        /// </summary>
        private void FuegeNeuesChartHinzu(SubStatistikVorlage model)
        {
            Logger.Info("Vorlage '" + model.Name + "' wird hinzugefügt.");

            var chart = new ErgebnissAnzeige(model)
            {
                TitelDataListViewControl =
                {
                    TitleSichtbar = false
                }
            };

            var tabPage = new TabPage(model.Name);

            // The page's binder is held only in this local variable. The caption binding needs no
            // other reference from this control.
            var objectBinder = new ObjectBinder<TabPage, SubStatistikVorlage>(tabPage, errorProvider1) { DataSource = model };
            // The tab caption follows renames of the template through this binding.
            objectBinder.Bind(vorlage => vorlage.Name, page => page.Text);
            chart.Dock = DockStyle.Fill;
            tabPage.Controls.Add(chart);
            tabControl1.TabPages.Add(tabPage);

            // The map from template to tab is the only lookup for charts. EntferneChart removes
            // the page from the TabControl and the entry from the map, and disposes the page.
            _tappages.AddOrSet(model, tabPage);
        }

        /// <summary>
        /// An unknown template does nothing. For a known one the page leaves the TabControl and the
        /// map before it is disposed, which also disposes its result view.
        /// </summary>
        private void EntferneChart(SubStatistikVorlage model)
        {
            Logger.Info("Vorlage '" + model.Name + "' wird gelöscht");
            var page = GetTapPage(model);
            if (page != null)
            {
                tabControl1.TabPages.Remove(page);
                _tappages.Remove(model);
                page.Dispose();
            }
        }

        /// <summary>
        /// Returns null for an unknown template instead of throwing. ScrollAufChart then sets
        /// SelectedTab to null.
        /// </summary>
        private TabPage GetTapPage(SubStatistikVorlage vorlage)
        {
            TabPage page;
            // The lookup uses the template instance as the key, so only the model objects
            // registered in FuegeNeuesChartHinzu are found.
            if (!_tappages.TryGetValue(vorlage, out page))
            {
                return null;
            }
            return page;
        }
        private void ScrollAufChart(SubStatistikVorlage element)
        {
            if (element == null)
            {
                return;
            }

            // If the template has no tab, this clears the selection instead of keeping the current
            // tab.
            tabControl1.SelectedTab = GetTapPage(element);
        }

        /// <summary>
        /// The caller must pass a template that has a tab. Otherwise page is null and the next line
        /// throws.
        /// </summary>
        private TitelDataListViewControl GetListViewByVorlage(SubStatistikVorlage element)
        {
            var page = GetTapPage(element);
            // Each page holds exactly one control, the ErgebnissAnzeige added in
            // FuegeNeuesChartHinzu. Cast throws if any other control is added to the page.
            var chart = page.Controls.Cast<ErgebnissAnzeige>().First();
            return chart.TitelDataListViewControl;
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Nach neuer Einstufung von resharper wird das standardmaessige Dispose-Pattern nun als unhygienisch eingestuft, obwohl man es allgemein auf so gut wie allen Seiten findet und verwendet, auch microsoft selbst verwendet es, ebenso war es bisher schon ueblich. Da Resharper aber behauptet, es bedeutet weniger Speicherverbrauch zu implementieren, wird es in ein paar Monaten ueberprueft und ggf. in allen SubStatistikClassen geaendert, falls keine Nachteile erkennbar sind, ausser dem hoeheren Speicherverbrauch natuerlich.")]
        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider1. The tab pages still in tabControl1 are child
            // controls and are disposed by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code


        private ErrorProvider errorProvider1;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel4;
        private Button btnNeuesDiagramm;
        private Button btnLoescheDiagramm;
        private DataTreeView dtlChartAreas;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btnAuswertungStarten;
        private ProgressBar pbProgress;
        private Label lblProgressText;
        private TabControl tabControl1;


        /// <summary>
        /// Builds the layout: the result tabs in the left split panel, and in the right panel the
        /// template tree, the new and delete buttons, then the progress bar, progress label and
        /// start button. The captions set here are replaced by InitializeLocalizations.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider1 = new ErrorProvider(components);
            splitContainer1 = new SplitContainer();
            tabControl1 = new TabControl();
            tableLayoutPanel2 = new TableLayoutPanel();
            groupBox1 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel4 = new TableLayoutPanel();
            btnNeuesDiagramm = new Button();
            btnLoescheDiagramm = new Button();
            dtlChartAreas = new DataTreeView();
            tableLayoutPanel3 = new TableLayoutPanel();
            btnAuswertungStarten = new Button();
            pbProgress = new ProgressBar();
            lblProgressText = new Label();
            ((ISupportInitialize)errorProvider1).BeginInit();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(tabControl1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(tableLayoutPanel2);
            splitContainer1.Size = new Size(1125, 719);
            splitContainer1.SplitterDistance = 575;
            splitContainer1.TabIndex = 0;
            // 
            // tabControl1
            // 
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(575, 719);
            tabControl1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new Size(546, 719);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(540, 677);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Vorlagen / Einstellungen";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 0, 1);
            tableLayoutPanel1.Controls.Add(dtlChartAreas, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 16);
            tableLayoutPanel1.Margin = new Padding(2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(534, 658);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.AutoSize = true;
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(btnNeuesDiagramm, 0, 0);
            tableLayoutPanel4.Controls.Add(btnLoescheDiagramm, 1, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(2, 629);
            tableLayoutPanel4.Margin = new Padding(2);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new Size(530, 27);
            tableLayoutPanel4.TabIndex = 1;
            // 
            // btnNeuesDiagramm
            // 
            btnNeuesDiagramm.AutoSize = true;
            btnNeuesDiagramm.Location = new Point(2, 2);
            btnNeuesDiagramm.Margin = new Padding(2);
            btnNeuesDiagramm.Name = "btnNeuesDiagramm";
            btnNeuesDiagramm.Size = new Size(82, 23);
            btnNeuesDiagramm.TabIndex = 0;
            btnNeuesDiagramm.Text = "Neue Vorlage";
            btnNeuesDiagramm.UseVisualStyleBackColor = true;
            // 
            // btnLoescheDiagramm
            // 
            btnLoescheDiagramm.AutoSize = true;
            btnLoescheDiagramm.Location = new Point(88, 2);
            btnLoescheDiagramm.Margin = new Padding(2);
            btnLoescheDiagramm.Name = "btnLoescheDiagramm";
            btnLoescheDiagramm.Size = new Size(93, 23);
            btnLoescheDiagramm.TabIndex = 1;
            btnLoescheDiagramm.Text = "Vorlage löschen";
            btnLoescheDiagramm.UseVisualStyleBackColor = true;
            // 
            // dtlChartAreas
            // 
            dtlChartAreas.AllowRearrangingDragAndDrop = false;
            dtlChartAreas.AutoSelectAddedItem = true;
            dtlChartAreas.AutoSelectFirstItem = true;
            dtlChartAreas.AutoSelectNextItemAfterRemoval = true;
            dtlChartAreas.AutoSize = true;
            dtlChartAreas.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            dtlChartAreas.CheckBoxes = false;
            dtlChartAreas.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            dtlChartAreas.DataMember = string.Empty;
            dtlChartAreas.DataSource = null;
            dtlChartAreas.Dock = DockStyle.Fill;
            dtlChartAreas.EditCommand = null;
            dtlChartAreas.EmptyListMessage = "Bitte legen Sie eine Vorlage an.";
            dtlChartAreas.Filter = null;
            dtlChartAreas.InfoText = null;
            dtlChartAreas.IsLoading = false;
            dtlChartAreas.Location = new Point(3, 3);
            dtlChartAreas.MultiSelect = true;
            dtlChartAreas.Name = "dtlChartAreas";
            dtlChartAreas.RemoveCommand = null;
            dtlChartAreas.SelectedItem = null;
            dtlChartAreas.Size = new Size(528, 621);
            dtlChartAreas.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.Controls.Add(btnAuswertungStarten, 2, 0);
            tableLayoutPanel3.Controls.Add(pbProgress, 0, 0);
            tableLayoutPanel3.Controls.Add(lblProgressText, 1, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 686);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new Size(540, 30);
            tableLayoutPanel3.TabIndex = 2;
            // 
            // btnAuswertungStarten
            // 
            btnAuswertungStarten.AutoSize = true;
            btnAuswertungStarten.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnAuswertungStarten.Dock = DockStyle.Right;
            btnAuswertungStarten.Location = new Point(429, 3);
            btnAuswertungStarten.Name = "btnAuswertungStarten";
            btnAuswertungStarten.Size = new Size(108, 24);
            btnAuswertungStarten.TabIndex = 0;
            btnAuswertungStarten.Text = "Auswertung starten";
            btnAuswertungStarten.UseVisualStyleBackColor = true;
            // 
            // pbProgress
            // 
            pbProgress.Dock = DockStyle.Fill;
            pbProgress.Location = new Point(3, 3);
            pbProgress.Name = "pbProgress";
            pbProgress.Size = new Size(100, 24);
            pbProgress.TabIndex = 4;
            pbProgress.Visible = false;
            // 
            // lblProgressText
            // 
            lblProgressText.AutoSize = true;
            lblProgressText.Dock = DockStyle.Fill;
            lblProgressText.Location = new Point(109, 0);
            lblProgressText.Name = "lblProgressText";
            lblProgressText.Size = new Size(314, 30);
            lblProgressText.TabIndex = 5;
            lblProgressText.TextAlign = ContentAlignment.MiddleLeft;
            lblProgressText.Visible = false;
            // 
            // SubStatistikControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer1);
            Name = "SubStatistikControl";
            Size = new Size(1125, 719);
            ((ISupportInitialize)errorProvider1).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            groupBox1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
