/*
 * Edits cash-on-delivery settings of a CodViewModel: two reference texts and an amount
 * distribution type, laid out by the designer part of this class. Assigning DataSource fills the
 * combo box with the enum values, registers the three bindings, then hands the model to the
 * binder, which moves values between the model and the private properties below. The "..." buttons
 * open a template editor on the current reference text and, on OK, write the result back and push
 * it to the model with a manual sync.
 */
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4;

[ToolboxItem(false)]
public partial class CodControl : ValidatableControlBase, ILocalizable
{
    private readonly SimpleViewModelBinder<CodViewModel> _binder;

    public CodControl()
    {
        InitializeComponent();

        // The binder is created only outside design mode, so in the designer it stays null and
        // DataSource must not be used there.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<CodViewModel>(this, errorProvider1);
        }
        // Runs after InitializeComponent so the resource strings replace the texts set by the
        // designer.
        InitializeLocalizations();
    }

    private void InitializeComboBoxBindings()
    {
        cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>();
    }

    /// <summary>
    /// Each Bind pairs a model property with one of the private properties below and the control it
    /// is tied to.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.CodReference,     () => CodReference, tbNote1);
        _binder.Bind(() => DataSource.CodReference2,    () => CodReference2, tbNote2);
        _binder.Bind(() => DataSource.CodAmountDistributionType, () => CodAmountDistributionType, cbCodAmountDistributionType);
    }

    #region properties
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public CodViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The combo list and bindings are set up before the model is assigned, so the values
            // it brings have items and bindings to land in.
            InitializeComboBoxBindings();
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    private CodAmountDistributionTypes CodAmountDistributionType
    {
        get
        {
            // With nothing selected, or an item that is not an EnumValue, the getter falls back to
            // WholeAmountAtFirstPackage.
            if (cbCodAmountDistributionType.SelectedValue != null &&
                cbCodAmountDistributionType.SelectedItem is EnumValue t1)
            {
                return (CodAmountDistributionTypes)t1.Value;
            }

            return CodAmountDistributionTypes.WholeAmountAtFirstPackage;
        }
        set
        {
            // Uses the enum's numeric value as list index, so the list order from GetValues must
            // match the values starting at 0; value 1 selects the second item.
            cbCodAmountDistributionType.SelectedIndex = (int)value;
        }
    }

    private string CodReference
    {
        get => tbNote1.Text;
        set => tbNote1.Text = value;
    }

    private string CodReference2
    {
        get => tbNote2.Text;
        set => tbNote2.Text = value;
    }
    #endregion

    /// <summary>
    /// DisplayName is set here as well as the control texts.
    /// </summary>
    public void InitializeLocalizations()
    {
        DisplayName = CYLATROShippingResources.ShipperManagement_DHLVersendenCodControl_DisplayName;
        gbCOD.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_CodControl_gbCOD_Text;
        lblNote1.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_CodControl_lblNote1_Text;
        lblNote2.Text= CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_CodControl_lblNote2_Text;
        btnNote1.Text= CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_CodControl_btnNote1_Text;
        btnNote2.Text= CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_CodControl_btnNote2_Text;
        lblNachnahme.Text= CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_CodControl_lblNachnahme_Text;
    }

    #region event methods
    private void btnNote1_Click_1(object sender, EventArgs e)
    {
        var frm = new TemplateEditorFormController();
        var res = frm.ShowDialog(tbNote1.Text);
        if (res == DialogResult.OK)
        {
            tbNote1.Text = frm.DataSource;
            // Text was set in code, so the new value is pushed to the model's CodReference
            // explicitly.
            _binder.ManualSyncToObject(() => DataSource.CodReference);
        }
    }

    private void btnNote2_Click_1(object sender, EventArgs e)
    {
        var frm = new TemplateEditorFormController();
        var res = frm.ShowDialog(tbNote2.Text);
        if (res == DialogResult.OK)
        {
            tbNote2.Text = frm.DataSource;
            // Same as for the first reference, here for CodReference2.
            _binder.ManualSyncToObject(() => DataSource.CodReference2);
        }
    }
    #endregion
}
