/*
 * Shows statistics settings in two tabs: a general page holding an AllgemeineEinstellungenControl
 * and a filter page holding a nested tab per filter group. Assigning Datasource feeds the binder,
 * whose bindings pair AllgemeineEinstellungen and FilterGruppierungen with private setters that
 * rebuild those child controls on each assignment. A null Datasource swaps the whole tab control
 * for a centered placeholder label. The public action properties forward to whichever child
 * controls currently exist and return null before those are built.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.Form.Verwaltung;
using melveFen.Forms.Statistik.Form.Verwaltung.Models;
using melveFen.Forms.Statistik.Resources;
using talteNor.Actions;
using talteNor.Binding;
using talteNor.Statistik;
using privaNix;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Statistik.Form.Controls;

[ToolboxItem(false)]
public partial class StatistikEinstellungenTabControl : cylatroUserControl, ILocalizable
{
    private readonly ObjectBinder<StatistikEinstellungenTabControl, FilterControlerDatasource> _binder;
    /// <summary>
    /// Holds the tab control so it can be added back after a null Datasource has removed it from
    /// Controls.
    /// </summary>
    private readonly cylatroStatistikTabControl _tbEinstellungenControl;
    private readonly string _keineInhalteVorhandenText = StatistikResources.EinstellungenTabControl_Label_Keine_Elemente;

    private AllgemeineEinstellungenDatasource _allgemeineEinstellungen;
    private AllgemeineEinstellungenControl _control;
    private VerfuegbareVorlagenFilterList _verfuegbareVorlagenFilterList;

    public StatistikEinstellungenTabControl()
    {
        InitializeComponent();
        _tbEinstellungenControl = tbEinstellungenControl;
        _binder = new ObjectBinder<StatistikEinstellungenTabControl, FilterControlerDatasource>(this, errorProvider1);

        if(!DesignMode)
            InitializeBindings();

        InitializeLocalizations();
    }

    /// <summary>
    /// Returns the current child's action; after AllgemeineEinstellungen is reassigned, an instance
    /// fetched earlier belongs to the disposed control, so subscribers need to fetch it again.
    /// </summary>
    public IElementAction<BausteinAuswahlFeld> GruppierungChangedAction
    {
        get { return _control?.GruppierungChangedAction; }
    }

    public IElementAction<BausteinAuswahlFeld> AuffaecherungChangedAction
    {
        get { return _control?.AuffaecherungChangedAction; }
    }

    public IElementAction<BausteinOptionaleEinstellung> OptionaleEinstellungValueChangedAction
    {
        get { return _control?.OptionaleEinstellungValueChangedAction; }
    }

    public IElementAction<BasisFilterViewModel> FilterChangeAction
    {
        get { return _verfuegbareVorlagenFilterList?.FilterChangedAction; }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public AllgemeineEinstellungenModel AllgemeineEinstellungenModel
    {
        get => _control?.AllgemeineEinstellungenDatasource;
        // Throws if no AllgemeineEinstellungen value has been assigned yet, since _control is only
        // created in that setter.
        set => _control.AllgemeineEinstellungenDatasource = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FilterControlerDatasource Datasource
    {
        get => _binder.DataSource;
        set
        {
            _binder.DataSource = value;

            if(value == null)
            {
                Controls.Remove(_tbEinstellungenControl);
                Controls.Add(
                    new Label
                        {
                            Text = _keineInhalteVorhandenText,
                            Dock = DockStyle.Fill,
                            AutoSize = false,
                            TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                        });
                return;
            }
            // This runs only when leaving the placeholder state. Labels among the direct children
            // are disposed first, because Controls.Clear alone only detaches them.
            if(!Controls.Contains(_tbEinstellungenControl))
            {
                foreach (var label in Controls.OfType<Label>().ToList())
                    label.Dispose();
                Controls.Clear();
                Controls.Add(_tbEinstellungenControl);
            }
        }
    }

    private AllgemeineEinstellungenDatasource AllgemeineEinstellungen
    {
        get
        {
            return _allgemeineEinstellungen;
        }
        set
        {
            // Layout is suspended while the old child is swapped out, and ResumeLayout(true) lays
            // out the new one immediately.
            SuspendLayout();
            _allgemeineEinstellungen = value;
            // The old control is disposed; the placeholder label is removed from the page.
            _control?.Dispose();
            tpAllgemein.Controls.Clear();

            _control = new AllgemeineEinstellungenControl
            {
                Dock = DockStyle.Fill,
                DataSource = value
            };

            tpAllgemein.Controls.Add(_control);
            ResumeLayout(true);
        }
    }

    private VerfuegbareVorlagenFilterList Gruppierungen
    {
        get
        {
            return _verfuegbareVorlagenFilterList;
        }
        set
        {
            SuspendLayout();

            _verfuegbareVorlagenFilterList = value;

            // Disposing the old nested tab controls also disposes their FilterGruppeControl pages.
            // Clear then also removes the designer's placeholder label2, which is not restored.
            foreach (var alterControl in tpFilter.Controls.OfType<cylatroStatistikTabControl>().ToList())
                alterControl.Dispose();
            tpFilter.Controls.Clear();

            var control = new cylatroStatistikTabControl { Dock = DockStyle.Fill };
            tpFilter.Controls.Add(control);

            // A null list leaves an empty nested tab control. Pages follow the order of Gruppen
            // and take each Gruppenname as their caption.
            foreach (var filterGruppierung in _verfuegbareVorlagenFilterList?.Gruppen ?? [])
            {
                var tabPage = new TabPage(filterGruppierung.Gruppenname) {Dock = DockStyle.Fill};
                var gruppeControl = new FilterGruppeControl { Dock = DockStyle.Fill, Datasource = filterGruppierung };
                tabPage.Controls.Add(gruppeControl);
                control.TabPages.Add(tabPage);
            }

            ResumeLayout();
        }
    }

    public void InitializeLocalizations()
    {
        // Overwrites the designer texts with resource strings; the constructor runs this whether
        // or not the control is in design mode.
        tpAllgemein.Text = StatistikResources.EinstellungenTabControl_TabPage_Allgemein;
        tpFilter.Text = StatistikResources.EinstellungenTabControl_TabPage_Filter;
        label1.Text = StatistikResources.EinstellungenTabControl_Label_Keine_Elemente;
        label2.Text = StatistikResources.EinstellungenTabControl_Label_Keine_Elemente;
    }

    private void InitializeBindings()
    {
        _binder.Bind(
            ds => ds.AllgemeineEinstellungen,
            ctrl => ctrl.AllgemeineEinstellungen
        );

        _binder.Bind(
            ds => ds.FilterGruppierungen,
            ctrl => ctrl.Gruppierungen
        );
    }
}
