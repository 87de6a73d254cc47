/*
 * Edits the shop delivery settings of a DPD Meta view model: a check group box turns shop delivery
 * on or off, and a text box holds the shop ID. A SimpleViewModelBinder links these controls to
 * ShopEnabled and ShopId through private wrapper properties. The bindings are declared each time
 * DataSource is set, before the binder gets the view model. The button opens a template editor on
 * the current ID; on OK it writes the result back and pushes it to the view model.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

/// <summary>
/// User control for DPDMeta shop delivery settings.
/// </summary>
[ToolboxItem(false)]
public partial class DpdMetaShopControl : ValidatableControlBase, ILocalizable
{

    private readonly SimpleViewModelBinder<DpdMetaShopDeliveryViewModel> _binder;

    /// <summary>
    /// Gets or sets the view model data source for this control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DpdMetaShopDeliveryViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // The bindings are declared before the binder receives the new view model.
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    public DpdMetaShopControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            // The binder is created only outside design mode. In the designer _binder stays null,
            // so DataSource must not be set there.
            _binder = new SimpleViewModelBinder<DpdMetaShopDeliveryViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }

    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.ShopEnabled, () => ShopEnable, cbShop);
        _binder.Bind(() => DataSource.ShopId, () => PudoId, tbPudoId);
    }

    private string? PudoId
    {
        get => tbPudoId.Text;
        set => tbPudoId.Text = value;
    }

    private bool ShopEnable
    {
        get => cbShop.Checked;
        set => cbShop.Checked = value;
    }


    /// <summary>
    /// Initializes localized text for all controls.
    /// </summary>
    public void InitializeLocalizations()
    {
        cbShop.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ShopControl_cbcbShop_Text;
        lblPudoId.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_ShopControl_PudoId_Text;
    }

    private void btnPudoId_Click_1(object sender, EventArgs e)
    {
        var templateEditor = new TemplateEditorFormController();

        if (templateEditor.ShowDialog(tbPudoId.Text) == DialogResult.OK)
        {
            tbPudoId.Text = templateEditor.DataSource;

            // The text was changed in code, so this explicit sync copies the edited value into
            // ShopId right away.
            _binder.ManualSyncToObject(() => DataSource.ShopId);
        }
    }
}
