/*
 * Lays out an Express Worldwide settings panel in a three-column table and ties each input to a
 * property of an IDhlExpressWorldwideViewModel through a SimpleViewModelBinder that reports errors
 * through errorProvider1. The bindings are registered once, in the constructor. A view model can
 * be swapped later by assigning DataSource, which also hands the same instance to the nested
 * insurance control. The export-type template button round-trips the text box through a template
 * editor and then syncs that single property back to the view model.
 */
using System;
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
/// The settings of the product Express Worldwide (DHL Express GWS): delivery time, export type description, document
/// liability, duties and taxes paid, neutral delivery, Saturday delivery, insurance. No file holds this panel: written
/// from its view model's interface (IDhlExpressWorldwideViewModel), from the delivery times the product code knows for
/// it, and from its resource texts (ShippingConfiguration_DhlExpressWorldwideControl_*).
/// </summary>
[ToolboxItem(false)]
public class DhlExpressWorldwideControl : ValidatableControlBase, ILocalizable
{
    /// <summary>
    /// Created in the constructor after the layout, with the error provider the base class
    /// supplies. Every binding and the manual sync in the click handler go through it.
    /// </summary>
    private readonly SimpleViewModelBinder<IDhlExpressWorldwideViewModel> _binder;
    private readonly Label lblDeliveryTime = new Label { Name = nameof(lblDeliveryTime), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly ComboBox cbDeliveryTime = new ComboBox { Name = nameof(cbDeliveryTime), DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
    private readonly Label lblExportTypeDescription = new Label { Name = nameof(lblExportTypeDescription), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly TextBox tbExportTypeDescription = new TextBox { Name = nameof(tbExportTypeDescription), Width = 200 };
    private readonly Button btnExportTypeDescription = new Button { Name = nameof(btnExportTypeDescription), AutoSize = true };
    private readonly CheckBox cbDocumentLiability = new CheckBox { Name = nameof(cbDocumentLiability), AutoSize = true };
    private readonly CheckBox cbDutiesAndTaxesPaid = new CheckBox { Name = nameof(cbDutiesAndTaxesPaid), AutoSize = true };
    private readonly CheckBox cbNeutralsDelivery = new CheckBox { Name = nameof(cbNeutralsDelivery), AutoSize = true };
    private readonly CheckBox cbSaturdayDelivery = new CheckBox { Name = nameof(cbSaturdayDelivery), AutoSize = true };
    private readonly CheckBox cbInsurance = new CheckBox { Name = nameof(cbInsurance), AutoSize = true };
    private readonly InsuranceControl insuranceControl = new InsuranceControl { Name = nameof(insuranceControl) };

    public DhlExpressWorldwideControl()
    {
        // Column 0 holds the labels and the insurance check box, column 1 the inputs and option
        // check boxes, and column 2 only the template button. Rows 0 to 6 follow the order of the
        // settings.
        var tblWorldwide = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Dock = DockStyle.Fill };
        tblWorldwide.Controls.Add(lblDeliveryTime, 0, 0);
        tblWorldwide.Controls.Add(cbDeliveryTime, 1, 0);
        tblWorldwide.Controls.Add(lblExportTypeDescription, 0, 1);
        tblWorldwide.Controls.Add(tbExportTypeDescription, 1, 1);
        tblWorldwide.Controls.Add(btnExportTypeDescription, 2, 1);
        tblWorldwide.Controls.Add(cbDocumentLiability, 1, 2);
        tblWorldwide.Controls.Add(cbDutiesAndTaxesPaid, 1, 3);
        tblWorldwide.Controls.Add(cbNeutralsDelivery, 1, 4);
        tblWorldwide.Controls.Add(cbSaturdayDelivery, 1, 5);
        tblWorldwide.Controls.Add(cbInsurance, 0, 6);
        tblWorldwide.Controls.Add(insuranceControl, 1, 6);
        Controls.Add(tblWorldwide);
        AutoSize = true;

        // Bindings are made here before any view model exists. Assigning DataSource later only
        // hands the object to the binder, so the bindings are not registered again.
        _binder = new SimpleViewModelBinder<IDhlExpressWorldwideViewModel>(this, errorProvider1);
        // The delivery times that the product code of Express Worldwide knows.
        _binder.Bind(d => d.DeliveryTime, cbDeliveryTime, DhlExpressGwsSettingsControl.Options(DhlExpressGwsTimes.None, DhlExpressGwsTimes.Nine, DhlExpressGwsTimes.TenThirty, DhlExpressGwsTimes.Twelve));
        _binder.Bind(d => d.ExportTypeDescription, tbExportTypeDescription);
        _binder.Bind(d => d.DocumentLiability, cbDocumentLiability);
        _binder.Bind(d => d.DutiesAndTaxesPaid, cbDutiesAndTaxesPaid);
        _binder.Bind(d => d.NeutralDeliveryService, cbNeutralsDelivery);
        _binder.Bind(d => d.SaturdayDelivery, cbSaturdayDelivery);
        _binder.Bind(d => d.UseInsurance, cbInsurance);
        // Pairs the insurance check box with insuranceControl through the binder's BindEnabled,
        // rather than through a view-model property.
        _binder.BindEnabled(cbInsurance, insuranceControl);
        btnExportTypeDescription.Click += btnExportTypeDescription_Click;

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public IDhlExpressWorldwideViewModel DataSource
    {
        get => _binder.DataSource;
        // value is dereferenced before anything else, so assigning null throws here. DeliveryTime
        // is changed on the view model itself, so the caller's object is altered too: Ten becomes
        // None, while None, Nine, TenThirty and Twelve pass through unchanged.
        set
        {
            // A delivery time of another product (10:00) has no product code here: it starts as none.
            if (value.DeliveryTime == DhlExpressGwsTimes.Ten)
            {
                value.DeliveryTime = DhlExpressGwsTimes.None;
            }
            // The binder gets the view model before insuranceControl does. Both end up holding the
            // same instance, so edits made in either land in one object.
            _binder.DataSource = value;
            insuranceControl.DataSource = value;
        }
    }

    public void InitializeLocalizations()
    {
        lblDeliveryTime.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressWorldwideControl_lblDeliveryTime_Text;
        lblExportTypeDescription.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressWorldwideControl_lblExportTypeDescription_Text;
        btnExportTypeDescription.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressWorldwideControl_btnExportTypeDescription_Text;
        cbDocumentLiability.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressWorldwideControl_cbDocumentLiability_Text;
        cbDutiesAndTaxesPaid.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressWorldwideControl_cbDutiesAndTaxesPaid_Text;
        cbNeutralsDelivery.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressWorldwideControl_cbNeutralsDelivery_Text;
        cbSaturdayDelivery.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressWorldwideControl_cbSaturdayDelivery_Text;
        cbInsurance.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressWorldwideControl_cbInsurance_Text;
    }

    /// <summary>
    /// Opens the template editor seeded with the current text. Only an OK result writes the edited
    /// template back; any other result leaves both the text box and the view model untouched.
    /// </summary>
    private void btnExportTypeDescription_Click(object sender, EventArgs e)
    {
        var templateEditor = new melveFen.Classes.Templates.TemplateEditor.TemplateEditorFormController();
        if (templateEditor.ShowDialog(tbExportTypeDescription.Text) == DialogResult.OK)
        {
            tbExportTypeDescription.Text = templateEditor.DataSource;
            // Setting Text from code is followed by an explicit sync of just
            // ExportTypeDescription, so the view model holds the edited template as soon as the
            // dialog closes.
            _binder.ManualSyncToObject(() => DataSource.ExportTypeDescription);
        }
    }
}
