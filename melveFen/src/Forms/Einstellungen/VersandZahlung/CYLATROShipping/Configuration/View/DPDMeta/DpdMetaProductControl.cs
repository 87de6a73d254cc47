/*
 * Lets the user pick a DPD Meta product and a label size from two drop-down lists, and shows a
 * settings control for the chosen product beneath them. Assigning DataSource fills both lists with
 * enum entries, binds them to the view model's ProductType and LabelSize, and then attaches the
 * new model. Setting the product fetches the matching control from a factory and puts it into the
 * container panel with the same view model. Validation is passed on to whichever product control
 * is currently shown.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Forms.Binder;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;

/// <summary>
/// Represents the user control for selecting and configuring DPD Meta shipping products.
/// </summary>
[ToolboxItem(false)]
public partial class DpdMetaProductControl : ValidatableControlBase, ILocalizable
{
    private readonly SimpleViewModelBinder<DpdMetaProductViewModel> _binder;
    private DpdMetaProductControlBase _currentProductControl;

    public DpdMetaProductControl()
    {
        InitializeComponent();
        // In the designer _binder stays null, so DataSource and the bindings can only be used at
        // run time.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<DpdMetaProductViewModel>(this, errorProvider1);
        }
        
        InitializeLocalizations();
    }

    /// <summary>
    /// A product control must already be installed through SelectedProduct, because its result is
    /// the only entry in the list.
    /// </summary>
    public override bool ValidateVm()
    {
        var validations = new List<bool>()
        {
            _currentProductControl.ValidateVm()
        };

        
        return validations.All(a => a);
    }

    private void InitializeComboBoxBindings()
    {
        // The setters cast DataSource back to List<EnumValue>, so both lists must stay List
        // instances of EnumValue.
        cbProduct.DataSource = EnumReader.GetValues<DpdMetaProduct>().ToList();
        
        cbLabelSize.DataSource = EnumReader.GetValues<DpdMetaLabelSize>().ToList();
    }

    private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        
    }

    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.ProductType, () => SelectedProduct, cbProduct);

        _binder.Bind(() => DataSource.LabelSize, () => SelectedLabelSize, cbLabelSize);
    }

    private void SetProductControl(DpdMetaProduct productType)
    {
        var product = PdpMetaProductControlFactory.GetProductControl(productType);
        // Each call installs the settings control for the given product in place of the previous one.
        if (product != _currentProductControl)
        {
            // The product control gets the same view model, so its edits change the model this
            // control is bound to.
            product.DataSource = DataSource;
            product.Dock = DockStyle.Fill;
            product.AutoSize = true;
            
            // The container has a single cell, so the old control is removed before the new one is
            // added.
            tblProductSettingsContainerPanel.Controls.Clear();
            tblProductSettingsContainerPanel.Controls.Add(product);
            _currentProductControl = product;
        }
    }

    /// <summary>
    /// Gets or sets the data source, which is the view model of DPD Meta Product.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DpdMetaProductViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Returning early on the same instance stops PropertyChanged from being subscribed
            // twice.
            if (value == _binder.DataSource)
            {
                return;
            }

            // The handler is detached from the old model so that it no longer reacts to changes
            // there.
            if (_binder.DataSource != null)
            {
                _binder.DataSource.PropertyChanged -= ViewModelOnPropertyChanged;
            }

            // The lists are filled before binding so that the setters' lookups can find matching
            // items.
            InitializeComboBoxBindings();

            InitializeBindings();

            _binder.DataSource = value;
            _binder.DataSource.PropertyChanged += ViewModelOnPropertyChanged;
        }
    }

    private DpdMetaProduct SelectedProduct
    {
        get
        {
            // If nothing is selected, Standard is returned.
            if (cbProduct.SelectedValue != null)
            {
                var enumValue = (EnumValue)cbProduct.SelectedItem;
                if (enumValue != null)
                {
                    return (DpdMetaProduct)enumValue.Value;
                }
            }

            return DpdMetaProduct.Standard;
        }
        set
        {
            // If no entry matches, the first entry is shown, but SetProductControl still receives
            // the requested value.
            var valueToSet = ((List<EnumValue>)cbProduct.DataSource).FirstOrDefault(a => (DpdMetaProduct)a.EnumInstance == value);

            if (valueToSet != null)
            {
                cbProduct.SelectedItem = valueToSet;
            }
            else
            {
                cbProduct.SelectedIndex = 0;
            }
            
            // Every assignment, including one made by the binder, can replace the settings
            // control.
            SetProductControl(value);
        }
    }
    
    private DpdMetaLabelSize SelectedLabelSize
    {
        get
        {
            if (cbLabelSize.SelectedValue != null)
            {
                var enumValue = (EnumValue)cbLabelSize.SelectedItem;
                if (enumValue != null)
                {
                    return (DpdMetaLabelSize)enumValue.Value;
                }
            }

            // If nothing is selected, A4 is returned.
            return DpdMetaLabelSize.A4;
        }
        set
        {
            // This uses the same lookup as SelectedProduct, but changing the label size leaves the
            // settings control as it is.
            var valueToSet = ((List<EnumValue>)cbLabelSize.DataSource).FirstOrDefault(a => (DpdMetaLabelSize)a.EnumInstance == value);

            if (valueToSet != null)
            {
                cbLabelSize.SelectedItem = valueToSet;
            }
            else
            {
                cbLabelSize.SelectedIndex = 0;
            }
        }
    }

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        // The constructor calls this after InitializeComponent, so these resource texts replace
        // the fixed German designer texts.
        DisplayName = CYLATROShippingResources
            .ShippingConfiguration_DpdMeta_ProductControl_DisplayName_Text;
        
        gbProductSelection.Text = CYLATROShippingResources
            .ShippingConfiguration_DpdMeta_ProductControl_gbProductSelection_Text;
        
        lblProduct.Text = CYLATROShippingResources
            .ShippingConfiguration_DpdMeta_ProductControl_lblProduct_Text;
        
        lblLabelSize.Text = CYLATROShippingResources
            .ShippingConfiguration_DpdMeta_ProductControl_lblLabelSize_Text;
    }
}
