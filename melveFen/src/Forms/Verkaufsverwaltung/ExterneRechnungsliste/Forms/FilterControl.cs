/*
 * Filter bar that reads and writes an ExternerBelegFilter through a two-way binder. The
 * constructor builds the controls and texts, and InitializeBinding then links each control to a
 * filter property. The combo boxes are filled from the filter's Alle… lists and display the
 * FilterValue Name. The refresh button and both search boxes call Refresh on the bound filter, and
 * the delete button calls ClearFilter. Choosing a platform enables or disables the account and
 * shop combo boxes.
 */
using System.ComponentModel;
using melveFen.Forms.Binder;
using melveFen.Properties;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Verkaufsverwaltung;
using prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Verkaufsverwaltung.ExterneRechnungsliste.Forms;

[ToolboxItem(false)]
public partial class FilterControl : cylatroUserControl, IUserControl<FilterControl, ExternerBelegFilter>
{
    /// <summary>
    /// Created in InitializeBinding and null until then, so Belegstatus must not be read or set
    /// before that runs.
    /// </summary>
    private ComboBoxEnumBinder<ExternerBelegFilter.ExternerBelegstatus>? _comboBoxEnumBinderBelegstatus;

    public FilterControl()
    {
        InitializeComponent();
        InitializeLocalizations();

        // The search field sets are assigned only at run time, not while the designer hosts the
        // control.
        if (!DesignMode)
        {
            stbVorgang.SearchFields = VorgangSuchfeld.ExterneRechnungsliste;
            stbPosition.SearchFields = PositionSuchfeld.ExterneRechnungsliste;
        }
    }

    protected override void InitializeBinding()
    {
        // The enum binder must exist before the chain below binds Belegstatus, because that
        // property reads and writes through it.
        _comboBoxEnumBinderBelegstatus = new ComboBoxEnumBinder<ExternerBelegFilter.ExternerBelegstatus>(cmbFehlercode);

        this
            .GetBinder<FilterControl, ExternerBelegFilter>()
            .Bind(filter => filter.Zeitraum, control => control.Zeitraum, externeRechnungZeitraumPicker)
            .Bind(filter => filter.FirmaId, cmbFirma, filter => filter.AlleFirmen, nameof(FilterValue<int>.Name))
            .Bind(filter => filter.PlattformId, cmbPlattform, filter => filter.AllePlattformen, nameof(FilterValue<int>.Name))
            .Bind(filter => filter.PositionSuche, control => control.Position, stbPosition)
            .Bind(filter => filter.VorgangSuche, control => control.Vorgang, stbVorgang)
            .Bind(filter => filter.PfUserId, cmbAmazonKonto, filter => filter.AlleAmazonKonten, nameof(FilterValue<int>.Name))
            .Bind(filter => filter.ScxShopId, cmbShopScx, filter => filter.AlleScxShops, nameof(FilterValue<int>.Name))
            .Bind(filter => filter.Belegstatus, control => control.Belegstatus, cmbFehlercode);

        // Registered only here, so platform-dependent enabling starts once binding has been set
        // up.
        cmbPlattform.SelectedIndexChanged += PlattformSelectedIndexChanged;
    }

    private ExternerBelegFilter.ExternerBelegstatus Belegstatus
    {
        get => _comboBoxEnumBinderBelegstatus!.Value;
        set => _comboBoxEnumBinderBelegstatus!.Value = value;
    }

    private void PlattformSelectedIndexChanged(object? sender, EventArgs e)
    {
        // Expects the selected item to be a FilterValue<int>; a null or differently typed item
        // throws here.
        var plattformId = ((FilterValue<int>)cmbPlattform.SelectedItem!).Value;

        cmbAmazonKonto.Enabled = cylatroPlattform.IstAmazonPlattform(plattformId);
        // The shop combo box is usable only for plattform id 8; any other id, for example 3, sets
        // Enabled to false.
        cmbShopScx.Enabled = plattformId == 8;
    }

    private void btnRefresh_Click(object sender, EventArgs e)
    {
        // Null-conditional, so the button does nothing while no DataSource is assigned.
        DataSource?.Refresh();
    }

    private void btnDeleteFilters_Click(object sender, EventArgs e)
    {
        DataSource?.ClearFilter();
    }

    /// <summary>
    /// Shared by stbVorgang and stbPosition, so a search in either box refreshes the whole filter.
    /// </summary>
    private void stbGeneric_Search(object sender, EventArgs e)
    {
        DataSource?.Refresh();
    }

    /// <summary>
    /// Hidden from the designer and its serialization; the value is stored and read through the
    /// GetDataSource and SetDataSource extension methods.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ExternerBelegFilter? DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    private SearchParameter Vorgang
    {
        get => stbVorgang.Parameter;
        set => stbVorgang.Parameter = value;
    }

    private SearchParameter Position
    {
        get => stbPosition.Parameter;
        set => stbPosition.Parameter = value;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    private VerkaufZeitraum Zeitraum
    {
        get => externeRechnungZeitraumPicker.Value;
        set => externeRechnungZeitraumPicker.Value = value;
    }

    /// <summary>
    /// All five DropDown handlers pass on to the same Global helper, which adjusts the drop-down
    /// width of the sending combo box.
    /// </summary>
    private void cmbFirma_DropDown(object sender, EventArgs e)
    {
        Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
    }

    private void cmbPlattform_DropDown(object sender, EventArgs e)
    {
        Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
    }

    private void cmbFehlercode_DropDown(object sender, EventArgs e)
    {
        Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
    }

    private void cmbAmazonKonto_DropDown(object sender, EventArgs e)
    {
        Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
    }

    private void cmbShopScx_DropDown(object sender, EventArgs e)
    {
        Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
    }
}
