/*
 * Edits the cash-on-delivery settings of a CodViewModel: two reference texts and an amount
 * distribution type, each tied to a view-model property through a SimpleViewModelBinder. Assigning
 * DataSource fills the combo box, registers the bindings, then hands the view model to the binder.
 * The two "..." buttons edit a reference in the template editor and push the result straight to
 * the view model.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3;

/// <inheritdoc cref="ValidatableControlBase" />
[ToolboxItem(false)]
public partial class CodControl : ValidatableControlBase, ILocalizable
{
    private readonly SimpleViewModelBinder<CodViewModel>? _binder;
    /// <summary>
    /// Konstruktor
    /// </summary>
    public CodControl()
    {
        InitializeComponent();
        // In the designer no binder is built, so _binder stays null and DataSource returns null.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<CodViewModel>(this, errorProvider1);
        }

        // Runs after InitializeComponent so the resource texts replace the German texts set there.
        InitializeLocalizations();
    }

    private void InitializeComboBoxBindings()
    {
        // The items are EnumValue entries, which the CodAmountDistributionType getter unwraps.
        cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>();
    }

    private void InitializeBindings()
    {
        _binder!.Bind(() => DataSource.CodReference, () => CodReference,
            tbNote1);
        _binder.Bind(() => DataSource.CodReference2, () => CodReference2,
            tbNote2);
        _binder.Bind(() => DataSource.CodAmountDistributionType, () => CodAmountDistributionType,
            cbCodAmountDistributionType);
    }

    /// <inheritdoc cref="ValidatableControlBase.DataSource" />
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CodViewModel? DataSource
    {
        get => _binder?.DataSource;
        set
        {
            // Runs on every assignment, before the binder receives the view model, so the combo
            // box has its items when the binder writes the distribution type.
            InitializeComboBoxBindings();
            InitializeBindings();

            if (_binder != null)
            {
                _binder.DataSource = value;
            }
        }
    }

    #region Bindable Properties
    private CodAmountDistributionTypes CodAmountDistributionType
    {
        // Falls back to WholeAmountAtFirstPackage when nothing is selected or the item is not an
        // EnumValue.
        get => cbCodAmountDistributionType.SelectedValue != null && cbCodAmountDistributionType.SelectedItem is EnumValue val ? (CodAmountDistributionTypes)val.Value : CodAmountDistributionTypes.WholeAmountAtFirstPackage;
        // Uses the enum's integer value as the list position, so a value of 2 selects the third
        // item; this holds only while the list order matches the numeric values starting at 0.
        set => cbCodAmountDistributionType.SelectedIndex = (int)value;
    }

    private string? CodReference
    {
        get => tbNote1.Text;
        set => tbNote1.Text = value;
    }

    private string? CodReference2
    {
        get => tbNote2.Text;
        set => tbNote2.Text = value;
    }

    #endregion

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        DisplayName = CYLATROShippingResources.ShipperManagement_DHLVersendenCodControl_DisplayName;
        gbCOD.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_CodControl_gbCOD_Text;
        lblNote1.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_CodControl_lblNote1_Text;
        lblNote2.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_CodControl_lblNote2_Text;
        btnNote1.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_CodControl_btnNote1_Text;
        btnNote2.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_CodControl_btnNote2_Text;
        lblNachnahme.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_CodControl_lblNachnahme_Text;
    }

    private void btnNote1_Click_1(object sender, EventArgs e)
    {
        TemplateEditorFormController controller = new();
        // On cancel, the text box and the view model stay unchanged.
        if (controller.ShowDialog(tbNote1.Text) == DialogResult.OK)
        {
            tbNote1.Text = controller.DataSource;
            // Writes the new text into DataSource.CodReference at once instead of waiting for the
            // binder.
            _binder!.ManualSyncToObject(() => DataSource.CodReference);
        }
    }

    private void btnNote2_Click_1(object sender, EventArgs e)
    {
        TemplateEditorFormController controller = new();
        if (controller.ShowDialog(tbNote2.Text) == DialogResult.OK)
        {
            tbNote2.Text = controller.DataSource;
            _binder!.ManualSyncToObject(() => DataSource.CodReference2);
        }
    }
}
