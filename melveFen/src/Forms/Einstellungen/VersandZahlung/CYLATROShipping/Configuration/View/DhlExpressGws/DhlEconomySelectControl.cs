/*
 * Edits the Economy Select settings of a DHL Express GWS view model through its
 * IDhlExpressEconomySelectViewModel interface: the export type description, duties and taxes paid,
 * neutral delivery and insurance. The bindings are made once in the constructor, before any view
 * model exists. The settings panel later hands in its view model through DataSource, which passes
 * it on to the insurance panel as well.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlExpressGws;

/// <summary>
/// The settings of the product Economy Select (DHL Express GWS): export type description, duties and taxes paid,
/// neutral delivery, insurance; it has no delivery time. No file holds this panel: written from its view model's
/// interface (IDhlExpressEconomySelectViewModel) and from its resource texts (ShippingConfiguration_DhlEconomySelectControl_*).
/// </summary>
[ToolboxItem(false)]
public class DhlEconomySelectControl : ValidatableControlBase, ILocalizable
{
    /// <summary>
    /// Binds against the interface, so any view model that implements it can be handed in later.
    /// </summary>
    private readonly SimpleViewModelBinder<IDhlExpressEconomySelectViewModel> _binder;
    private readonly Label lblExportTypeDescription = new Label { Name = nameof(lblExportTypeDescription), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly TextBox tbExportTypeDescription = new TextBox { Name = nameof(tbExportTypeDescription), Width = 200 };
    private readonly CheckBox cbDutiesAndTaxesPaid = new CheckBox { Name = nameof(cbDutiesAndTaxesPaid), AutoSize = true };
    private readonly CheckBox cbNeutralsDelivery = new CheckBox { Name = nameof(cbNeutralsDelivery), AutoSize = true };
    private readonly CheckBox cbInsurance = new CheckBox { Name = nameof(cbInsurance), AutoSize = true };
    private readonly InsuranceControl insuranceControl = new InsuranceControl { Name = nameof(insuranceControl) };

    public DhlEconomySelectControl()
    {
        var tblEconomySelect = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
        tblEconomySelect.Controls.Add(lblExportTypeDescription, 0, 0);
        tblEconomySelect.Controls.Add(tbExportTypeDescription, 1, 0);
        // The check boxes sit in the second column, under the text box, so they line up with it;
        // only the insurance check box uses the first column, beside its panel.
        tblEconomySelect.Controls.Add(cbDutiesAndTaxesPaid, 1, 1);
        tblEconomySelect.Controls.Add(cbNeutralsDelivery, 1, 2);
        tblEconomySelect.Controls.Add(cbInsurance, 0, 3);
        tblEconomySelect.Controls.Add(insuranceControl, 1, 3);
        Controls.Add(tblEconomySelect);
        AutoSize = true;

        // The bindings are declared here, before any DataSource is set, so they must be in place
        // before the first view model arrives.
        _binder = new SimpleViewModelBinder<IDhlExpressEconomySelectViewModel>(this, errorProvider1);
        _binder.Bind(d => d.ExportTypeDescription, tbExportTypeDescription);
        _binder.Bind(d => d.DutiesAndTaxesPaid, cbDutiesAndTaxesPaid);
        _binder.Bind(d => d.NeutralDeliveryService, cbNeutralsDelivery);
        _binder.Bind(d => d.UseInsurance, cbInsurance);
        // Ties the insurance panel's enabled state to the insurance check box, so the insurance
        // details can only be edited while insurance is ticked.
        _binder.BindEnabled(cbInsurance, insuranceControl);

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public IDhlExpressEconomySelectViewModel DataSource
    {
        get => _binder.DataSource;
        // The binder and the insurance panel receive the same object, so edits in both land in one
        // view model.
        set
        {
            _binder.DataSource = value;
            insuranceControl.DataSource = value;
        }
    }

    /// <summary>
    /// Sets the captions from the resource texts; the constructor calls it last, after the layout
    /// and the bindings.
    /// </summary>
    public void InitializeLocalizations()
    {
        lblExportTypeDescription.Text = CYLATROShippingResources.ShippingConfiguration_DhlEconomySelectControl_lblExportTypeDescription_Text;
        cbDutiesAndTaxesPaid.Text = CYLATROShippingResources.ShippingConfiguration_DhlEconomySelectControl_cbDutiesAndTaxesPaid_Text;
        cbNeutralsDelivery.Text = CYLATROShippingResources.ShippingConfiguration_DhlEconomySelectControl_cbNeutralsDelivery_Text;
        cbInsurance.Text = CYLATROShippingResources.ShippingConfiguration_DhlEconomySelectControl_cbInsurance_Text;
    }
}
