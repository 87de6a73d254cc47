/*
 * Edits the Express Domestic settings of a DHL Express GWS view model through its
 * IDhlExpressDomesticViewModel interface: the delivery time, early, evening, Saturday and Sunday
 * or holiday delivery, and insurance. The constructor lays out a two-column table and binds each
 * control to its property. The delivery time list offers only the times this product has. When a
 * view model is handed in, DataSource first resets a delivery time this product cannot offer and
 * only then binds it, so the drop-down list always holds a value it shows.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlExpressGws;

/// <summary>
/// The settings of the product Express Domestic (DHL Express GWS): delivery time, early, evening, Saturday and Sunday
/// delivery, insurance. No file holds this panel: written from its view model's interface (IDhlExpressDomesticViewModel),
/// from the delivery times the product code knows for it, and from its resource texts
/// (ShippingConfiguration_DhlExpressDomesticControl_*).
/// </summary>
[ToolboxItem(false)]
public class DhlExpressDomesticControl : ValidatableControlBase, ILocalizable
{
    /// <summary>
    /// Binds against the interface; the settings panel hands in the whole GWS view model, which
    /// implements it.
    /// </summary>
    private readonly SimpleViewModelBinder<IDhlExpressDomesticViewModel> _binder;
    private readonly Label lblDeliveryTime = new Label { Name = nameof(lblDeliveryTime), AutoSize = true, Anchor = AnchorStyles.Left };
    /// <summary>
    /// As a drop-down list, the user can only choose one of the offered delivery times and cannot
    /// type a value.
    /// </summary>
    private readonly ComboBox cbDeliveryTime = new ComboBox { Name = nameof(cbDeliveryTime), DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
    private readonly CheckBox cbEarlyDelivery8Am = new CheckBox { Name = nameof(cbEarlyDelivery8Am), AutoSize = true };
    private readonly CheckBox cbEveningDelivery5To10Pm = new CheckBox { Name = nameof(cbEveningDelivery5To10Pm), AutoSize = true };
    private readonly CheckBox cbSaturdayDelivery = new CheckBox { Name = nameof(cbSaturdayDelivery), AutoSize = true };
    private readonly CheckBox cbSundayHolidayDelivery = new CheckBox { Name = nameof(cbSundayHolidayDelivery), AutoSize = true };
    private readonly CheckBox cbInsurance = new CheckBox { Name = nameof(cbInsurance), AutoSize = true };
    private readonly InsuranceControl insuranceControl = new InsuranceControl { Name = nameof(insuranceControl) };

    /// <summary>
    /// The label and the delivery time list share the first row; the delivery check boxes follow in
    /// the second column, and the insurance check box sits in the first column beside its panel.
    /// </summary>
    public DhlExpressDomesticControl()
    {
        var tblDomestic = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
        tblDomestic.Controls.Add(lblDeliveryTime, 0, 0);
        tblDomestic.Controls.Add(cbDeliveryTime, 1, 0);
        tblDomestic.Controls.Add(cbEarlyDelivery8Am, 1, 1);
        tblDomestic.Controls.Add(cbEveningDelivery5To10Pm, 1, 2);
        tblDomestic.Controls.Add(cbSaturdayDelivery, 1, 3);
        tblDomestic.Controls.Add(cbSundayHolidayDelivery, 1, 4);
        tblDomestic.Controls.Add(cbInsurance, 0, 5);
        tblDomestic.Controls.Add(insuranceControl, 1, 5);
        Controls.Add(tblDomestic);
        AutoSize = true;

        _binder = new SimpleViewModelBinder<IDhlExpressDomesticViewModel>(this, errorProvider1);
        // The delivery times that the product code of Express Domestic knows.
        _binder.Bind(d => d.DeliveryTime, cbDeliveryTime, DhlExpressGwsSettingsControl.Options(DhlExpressGwsTimes.None, DhlExpressGwsTimes.Nine, DhlExpressGwsTimes.Ten, DhlExpressGwsTimes.Twelve));
        _binder.Bind(d => d.EarlyDelivery8Am, cbEarlyDelivery8Am);
        _binder.Bind(d => d.EveningDelivery5To10Pm, cbEveningDelivery5To10Pm);
        _binder.Bind(d => d.SaturdayDelivery, cbSaturdayDelivery);
        _binder.Bind(d => d.SundayHolidayDelivery, cbSundayHolidayDelivery);
        _binder.Bind(d => d.UseInsurance, cbInsurance);
        // The insurance panel can only be edited while the insurance check box is ticked.
        _binder.BindEnabled(cbInsurance, insuranceControl);

        InitializeLocalizations();
    }

    /// <summary>
    /// The value must not be null: its delivery time is read before anything else.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public IDhlExpressDomesticViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // A delivery time of another product (10:30) has no product code here: it starts as none.
            if (value.DeliveryTime == DhlExpressGwsTimes.TenThirty)
            {
                // This writes into the shared view model itself. For example, if 10:30 was chosen
                // under another product and the user switches to Express Domestic, the setting
                // becomes None and stays None after switching back.
                value.DeliveryTime = DhlExpressGwsTimes.None;
            }
            // Binding comes after the reset, so the list never receives 10:30, which it does not
            // hold.
            _binder.DataSource = value;
            insuranceControl.DataSource = value;
        }
    }

    /// <summary>
    /// Sets the captions from the resource texts; the constructor calls it after the bindings.
    /// </summary>
    public void InitializeLocalizations()
    {
        lblDeliveryTime.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressDomesticControl_lblDeliveryTime_Text;
        cbEarlyDelivery8Am.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressDomesticControl_cbEarlyDelivery8Am_Text;
        cbEveningDelivery5To10Pm.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressDomesticControl_cbEveningDelivery5To10Pm_Text;
        cbSaturdayDelivery.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressDomesticControl_cbSaturdayDelivery_Text;
        cbSundayHolidayDelivery.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressDomesticControl_cbSundayHolidayDelivery_Text;
        cbInsurance.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressDomesticControl_cbInsurance_Text;
    }
}
