/*
 * Wires up the statistics management window. The constructor builds the designer layout, creates
 * an ObjectBinder over the form and its error provider, and registers bindings between
 * StatistikDataSource members and private form properties. Assigning DataSource hands the object
 * to the binder and pushes its template, picker source and filter source into the chart, template
 * picker and settings tab control. Public action properties expose the child controls' actions,
 * plus two local actions bound to the start button and the details link, so callers can subscribe
 * without reaching into the controls. The private properties turn bound values into enabled,
 * visible and progress-bar states.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.Binding;
using talteNor.cylatroForm;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.Module;
using CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl;
using CYLATRO.Statistik.Oeffentlich.Models;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.Form.Verwaltung;
using melveFen.Forms.Statistik.Form.Verwaltung.Models;
using melveFen.Forms.Statistik.Form.VorlagenPicker;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList;
using melveFen.Forms.Statistik.Resources;

namespace melveFen.Forms.Statistik.GlobaleStatistik;

public partial class GlobaleStatistikverwaltungForm : cylatroForm, IVerwaltungForm<StatistikDataSource>, ILocalizable
{
    private readonly ObjectBinder<GlobaleStatistikverwaltungForm, StatistikDataSource> _binder;
    /// <summary>
    /// Windows message used by the drawing methods below: SendMessage with wParam false stops the
    /// form from repainting, and true allows it again.
    /// </summary>
    private const int WM_SETREDRAW = 11;
    [DllImport("user32.dll")]
    private static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

    public GlobaleStatistikverwaltungForm()
    {
        InitializeComponent();

        // Created after InitializeComponent because it needs errorProvider1 to exist already.
        _binder = new ObjectBinder<GlobaleStatistikverwaltungForm, StatistikDataSource>(this, errorProvider1);

        // Bindings are registered only outside the designer, and that includes binding the two
        // local actions to the button and the link.
        if (!DesignMode) InitializeBindings();

        InitializeLocalizations();
    }

    public IElementAction<BausteinAuswahlFeld> GruppierungChangedAction => tpEinschraenkungen.GruppierungChangedAction;
    public IElementAction<BausteinAuswahlFeld> AuffaecherungChangedAction => tpEinschraenkungen.AuffaecherungChangedAction;
    public IElementAction<BausteinOptionaleEinstellung> OptionaleEinstellungValueChangedAction => tpEinschraenkungen.OptionaleEinstellungValueChangedAction;
    public IElementAction<BasisFilterViewModel> FilterChangeAction => tpEinschraenkungen.FilterChangeAction;


    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public StatistikDataSource DataSource
    {
        get => _binder.DataSource;
        set
        {
            _binder.DataSource = value;

            // Each sub-source is read back through the DataSource getter, so these lines rely on
            // the binder assignment above; a null value clears the chart, the picker and the
            // filter control together.
            ErgebnisVorlage = value != null ? DataSource.ErgebnisVorlage : null;
            VorlagenDataSource = value != null ? DataSource.VorlagenDs : null;
            Einstellungen = value != null ? DataSource.FilterSource : null;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public AllgemeineEinstellungenModel AllgemeineEinstellungenModel
    {
        get => tpEinschraenkungen.AllgemeineEinstellungenModel;
        set => tpEinschraenkungen.AllgemeineEinstellungenModel = value;
    }
    public ISimpleAction AuswertungStartenAction => _auswertungStartenAction;
    public ISimpleAction VorlageVerwaltungAction => _vorlagenPicker1.OeffneVerwaltungAction;

    public ElementAction<XBasedMatrixList> ExportAction => chartControl1.ExportAction;
    public ISimpleAction MehrDetailsAction => _mehrDetailsAction;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ChartTitel
    {
        get => chartControl1.ChartTitel;
        set => chartControl1.ChartTitel = value;
    }

    private ChartErgebnisVorlage ErgebnisVorlage { get => chartControl1.Datasource; set => chartControl1.Datasource = value; }
    private string StatusText { get => lblStatus.Text; set => lblStatus.Text = value; }
    /// <summary>
    /// The getter reads chart and picker state, and the setter switches both, so reading it back
    /// returns the value that was set.
    /// </summary>
    private bool IsExecuting
    {
        get => !chartControl1.Enabled && !_vorlagenPicker1.Enabled;
        set
        {
            // While executing, the progress bar is shown and animated as a marquee; otherwise it
            // returns to the Blocks style.
            pbProgress.Visible = value;
            _vorlagenPicker1.Enabled = !value;
            chartControl1.Enabled = !value;
            pbProgress.Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
        }
    }

    private bool KannAuswertungStarten
    {
        get => _auswertungStartenAction.Enabled;
        set
        {
            // The start permission also goes to the chart, so both stay in step; the getter reads
            // only the action.
            _auswertungStartenAction.Enabled = value;
            chartControl1.HatRechte = value;
        }
    }

    private bool Fehlenderechte
    {
        get => !lbMehrDetails.Visible && !lblRechte.Visible;
        set
        {
            // True hides both the missing-rights label and the details link, and false shows them.
            lbMehrDetails.Visible = !value;
            lblRechte.Visible = !value;
        }
    }

    private VorlagenPickerDataSource VorlagenDataSource { get => _vorlagenPicker1.DataSource; set => _vorlagenPicker1.DataSource = value; }

    private FilterControlerDatasource Einstellungen
    {
        // Write-only; it is set only from the DataSource setter.
        set => tpEinschraenkungen.Datasource = value;
    }

    public void InitializeLocalizations()
    {
        btnAuswertungStarten.Text = StatistikResources.StatistikverwaltungForm_Button_AuswertungStarten;
        lblRechte.Text = StatistikResources.StatistikverwaltungForm_Label_FehlendeRechte;
        lbMehrDetails.Text = StatistikResources.StatistikverwaltungForm_Label_DetailsAnzeigen;
        Text = StatistikResources.StatistikverwaltungForm_Form_Title;
    }

    public void SuspendDrawing()
    {
        // Must be paired with ResumeDrawing, or the form stays frozen on screen.
        SendMessage(Handle, WM_SETREDRAW, false, 0);
    }

    public void ResumeDrawing()
    {
        SendMessage(Handle, WM_SETREDRAW, true, 0);
        // Refresh repaints whatever changed while redraw was off, because those changes were not
        // drawn at the time.
        Refresh();
    }

    private readonly SimpleAction _auswertungStartenAction = new();
    private readonly SimpleAction _mehrDetailsAction = new();

    private void InitializeBindings()
    {
        _auswertungStartenAction.Bind(btnAuswertungStarten);
        _mehrDetailsAction.Bind(lbMehrDetails);

        // Each Bind pairs a StatistikDataSource member with one of the private properties above.
        // For example, the data source's IsExecuting maps to the form's IsExecuting, which toggles
        // the progress bar, the picker and the chart.
        _binder.Bind<bool>(data => data.IsExecuting, ctrl => ctrl.IsExecuting);
        _binder.Bind<ChartErgebnisVorlage>(data => data.ErgebnisVorlage, ctrl => ctrl.ErgebnisVorlage);
        _binder.Bind<string>(data => data.StatusText, ctrl => ctrl.StatusText);
        _binder.Bind<bool>(ds => ds.KannAuswertungStarten, ctrl => ctrl.KannAuswertungStarten);
        _binder.Bind<bool>(ds => ds.Fehlenrechte, ctrl => ctrl.Fehlenderechte);
    }

    /// <summary>
    /// These pass the template picker's actions through unchanged.
    /// </summary>
    public ISimpleAction SpeichereNeueVorlage => _vorlagenPicker1.SpeichereNeueVorlageAction;
    public IElementAction<StatistikAuswertungsVorlage> AktualisiereVorlage => _vorlagenPicker1.AktualisiereVorlageAction;
    public IElementAction<StatistikAuswertungsVorlage> SelektierterVorlageChangedAction => _vorlagenPicker1.VorlageTreeNodeItemChangedAction;
    public ISimpleAction AuswahlZuruecksetzenAction => _vorlagenPicker1.AuswahlZuruecksetzenAction;
    public IElementAction<BausteinStatistikFormel> SelektierteFormelChangedAction => _vorlagenPicker1.SelektierteFormelChangedAction;
    public IElementAction<BausteinModulKategorie> SelektierteKategorieChangedAction => _vorlagenPicker1.SelektierteKategorieChangedAction;
    public IElementAction<BausteinAuswertungsModul> SelektiertesModulChangedAction => _vorlagenPicker1.SelektiertesModulChangedAction;
}
