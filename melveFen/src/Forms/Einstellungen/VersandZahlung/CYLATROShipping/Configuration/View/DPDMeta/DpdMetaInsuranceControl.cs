/*
 * A settings control that edits a DPD meta insurance view model: an on/off group box, an insurance
 * amount and a description. The constructor builds the designer controls, creates a binder outside
 * the designer and applies localized texts. Assigning DataSource registers the three bindings and
 * then hands the model to the binder. Each "..." button opens the template editor on the current
 * text and, on OK, writes the result back into the text box and syncs that one property to the
 * model.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

[ToolboxItem(false)]
public partial class DpdMetaInsuranceControl : ValidatableControlBase, ILocalizable
{
    #region Fields

    /// <summary>
    /// Links the view model to this control and reports validation through errorProvider1; it stays
    /// null when the control is created in design mode.
    /// </summary>
    private readonly SimpleViewModelBinder<DpdMetaInsuranceViewModel> _binder;

    #endregion

    #region Constructor

    /// <summary>
    /// Standard constructor
    /// </summary>
    public DpdMetaInsuranceControl()
    {
        InitializeComponent();

        // Inside the designer no binder is created, so DataSource and the button handlers rely on
        // the control being used at run time.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<DpdMetaInsuranceViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Initializes the configuration options.
    /// </summary>
    private void InitializeBindings()
    {
        // Each binding pairs a view model property with a private property that reads and writes
        // the matching control, so the binder never touches the controls directly.
        _binder.Bind(() => DataSource.Enabled, () => InsuranceEnabled, cbAdditionalInsurance);
        _binder.Bind(() => DataSource.Amount, () => InsuranceAmount, txtAdditionalInsuranceAmount);
        _binder.Bind(() => DataSource.Description, () => InsuranceDescription, txtAdditionalInsuranceDescription);
    }

    #endregion

    #region Properties
    /// <summary>
    ///     Get or sets the data source.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DpdMetaInsuranceViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Bindings are registered before the model is handed to the binder.
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// Maps the group box check state to the model's Enabled flag.
    /// </summary>
    private bool InsuranceEnabled
    {
        get => cbAdditionalInsurance.Checked;
        set => cbAdditionalInsurance.Checked = value;
    }

    private string InsuranceAmount
    {
        get => txtAdditionalInsuranceAmount.Text;
        set => txtAdditionalInsuranceAmount.Text = value;
    }

    private string InsuranceDescription
    {
        get => txtAdditionalInsuranceDescription.Text;
        set => txtAdditionalInsuranceDescription.Text = value;
    }

    #endregion

    #region EventHandler

    private void btnInsuranceDescription_Click_1(object sender, EventArgs e)
    {
        TemplateEditorFormController formController = new();
        // The editor opens with the current text. Cancelling leaves both the text box and the
        // model unchanged.
        if (formController.ShowDialog(txtAdditionalInsuranceDescription.Text) == DialogResult.OK)
        {
            txtAdditionalInsuranceDescription.Text = formController.DataSource;
            // Pushes only Description back to the model right after the editor's result is written
            // into the text box.
            _binder.ManualSyncToObject(() => DataSource.Description);
        }
    }

    private void btnInsuranceAmount_Click_1(object sender, EventArgs e)
    {
        TemplateEditorFormController formController = new();
        if (formController.ShowDialog(txtAdditionalInsuranceAmount.Text) == DialogResult.OK)
        {
            txtAdditionalInsuranceAmount.Text = formController.DataSource;
            // Same pattern as the description button, syncing only Amount.
            _binder.ManualSyncToObject(() => DataSource.Amount);
        }
    }


    #endregion

    #region Localization

    /// <summary>
    /// Overrides the designer's fixed German captions with resource texts. It runs last in the
    /// constructor, after InitializeComponent.
    /// </summary>
    public void InitializeLocalizations()
    {
        cbAdditionalInsurance.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_InsuranceControl_cbAdditionalInsurance_Text;
        lblAdditionalInsuranceDescription.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_InsuranceControl_lblAdditionalInsuranceDescription_Text;
        lblAdditionalInsuranceAmount.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_InsuranceControl_lblAdditionalInsuranceAmounte_Text;
    }

    #endregion
}
