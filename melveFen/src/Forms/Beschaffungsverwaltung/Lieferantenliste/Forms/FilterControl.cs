/*
 * Filter bar above the supplier list that ties the search box to a LieferantFilter through an
 * ObjectBinder. The Refresh and Search events and the delete button act on the filter held in
 * DataSource. The handlers call DataSource directly, so it must be assigned before the user can
 * click or search.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Binding;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Beschaffungsverwaltung;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Lieferantenliste;

namespace melveFen.Forms.Beschaffungsverwaltung.Lieferantenliste.Forms;

[ToolboxItem(false)]
public partial class FilterControl : privaNix.cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
{
    public FilterControl()
    {
        InitializeComponent();
        // The binder is created after InitializeComponent because it needs errorProvider1, which
        // only exists once InitializeComponent has run.
        _binder = new ObjectBinder<FilterControl, LieferantFilter>(this, errorProvider1);

        // In the designer, bindings and search fields are skipped, so the box keeps the
        // SearchFields = null set by the designer code.
        if (!DesignMode)
        {
            InitializeBindings();
            stbLieferant.SearchFields = LieferantSuchfeld.Lieferantenliste;
        }

        // Runs in design mode too, and replaces the designer's literal cue text with the resource
        // string.
        InitializeLocalizations();
    }

    #region Felder

    private readonly ObjectBinder<FilterControl, LieferantFilter> _binder;

    #endregion

    #region Eigenschaften

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal LieferantFilter DataSource
    {
        get => _binder.DataSource;
        set => _binder.DataSource = value;
    }

    #endregion

    #region Filter Control Code

    private void InitializeBindings()
    {
        // Links the filter's LieferantSuche to the private Lieferant property below, which reads
        // and writes the search box's Parameter.
        _binder.Bind(filter => filter.LieferantSuche, control => control.Lieferant, stbLieferant);
    }

    private SearchParameter Lieferant
    {
        get => stbLieferant.Parameter;
        set => stbLieferant.Parameter = value;
    }

    private void btnDeleteFilters_Click(object sender, EventArgs e)
    {
        DataSource.ClearFilter();
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
        DataSource.Refresh();
    }

    private void stbGeneric_Search(object sender, System.EventArgs e)
    {
        // Starting a search does the same as the refresh button. The search box's value reaches
        // the filter through the binding set up in InitializeBindings.
        DataSource.Refresh();
    }

    #endregion

    #region ILocalizable

    public void InitializeLocalizations()
    {
        stbLieferant.CueText = EinkaufResources.FilterControl_InitializeLocalizations_Lieferant;
    }

    #endregion
}
