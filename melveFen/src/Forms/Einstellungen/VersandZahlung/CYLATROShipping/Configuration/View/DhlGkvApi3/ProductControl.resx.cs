/*
 * Lets the user pick a shipping product and a billing number (EKP) for a ProductViewModel, and
 * hosts a settings control for the chosen product below them. Assigning DataSource fills the
 * product combo, binds the view model's ProductType and Ekp to the private SelectedProduct and
 * SelectedEkp properties, subscribes to PropertyChanged and calls LoadEkp. When AvailableEkps
 * changes, the EKP combo's list is replaced. Setting SelectedProduct swaps in a control from
 * ProductControlFactory and adjusts scrolling, and ValidateVm combines that control's result with
 * a check that an EKP is selected.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using talteNor;
using talteNor.Binding;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.Products;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using Product = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums.Product;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    [ToolboxItem(false)]
    public partial class ProductControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<ProductViewModel> _binder;

        /// <summary>
        /// Each EkpViewModel's Id is its combo value; a null item maps to 0.
        /// </summary>
        private readonly ComboBoxBindingHelper<EkpViewModel, int> _ekpListBindingHelper = new ComboBoxBindingHelper<EkpViewModel, int>(ekp => ekp == null ? 0 : ekp.Id);

        private ProductControlBase _currentProductControl;

        public ProductControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // The binder is created only at runtime, so a design-time instance has no binder.
                _binder = new SimpleViewModelBinder<ProductViewModel>(this, errorProvider1);
            }
            InitializeLocalizations();
        }

        /// <summary>
        /// The list initializer evaluates both checks before All runs, so the nested control and
        /// the EKP combo each show their errors even when the other check fails.
        /// _currentProductControl is set only by the SelectedProduct setter.
        /// </summary>
        public override bool ValidateVm() =>
            new List<bool>
            {
                _currentProductControl.ValidateVm(),
                SelectedEkp == null ? SetError(cbEkp, CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ProductViewModel_NoEkpSelected_Error_Text) : true
            }.All(a => a);

        private void InitializeComboBoxBindings()
        {
            // The items are EnumValue objects, which SelectedProduct casts back to Product in both
            // directions.
            cbProduct.DataSource = EnumReader.GetValues<Product>().ToList();
            
            _ekpListBindingHelper.Bind(cbEkp, nameof(EkpViewModel.DisplayName));
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!(sender is ProductViewModel viewModel)) return;
            // Only an AvailableEkps change is handled; it replaces the EKP combo's entries with
            // the view model's current list.
            if (e.PropertyName.Equals(nameof(ProductViewModel.AvailableEkps)))
            {
                _ekpListBindingHelper.DataSource = viewModel.AvailableEkps;
            }
        }

        private void InitializeBindings()
        {
            // Each binding links a view model property to a private property of this control, with
            // the combo box as the bound control.
            _binder.Bind(() => DataSource.ProductType, () => SelectedProduct, cbProduct);
            _binder.Bind(() => DataSource.Ekp, () => SelectedEkp, cbEkp);
        }

        private void SetProductControl(Product productType)
        {
            // Each product change builds a new control that shares this control's view model;
            // clearing the panel first leaves only that one in it.
            var ctrl = ProductControlFactory.GetProductControl(productType);
            ctrl.DataSource = DataSource;
            ctrl.Dock = DockStyle.Fill;
            ctrl.AutoSize = true;

            tblProductSettingsContainerPanel.Controls.Clear();
            tblProductSettingsContainerPanel.Controls.Add(ctrl);

            _currentProductControl = ctrl;
            SetSize(productType);
        }

        private void SetSize(Product productType)
        {
            // Defaults are restored first, so switching away from PaketInternational turns
            // scrolling off again. PaketInternational gives scrolling with a minimum height of
            // 850; every other product leaves AutoScroll off.
            tblMainPanel.AutoScroll = false;
            tblMainPanel.AutoScrollMinSize = new System.Drawing.Size(0, 600);
            switch (productType)
            {
                case Product.PaketInternational:
                    tblMainPanel.AutoScroll = true;
                    tblMainPanel.AutoScrollMinSize = new System.Drawing.Size(0, 850);
                    break;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ProductViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Re-assigning the same instance does nothing, so the handler is never subscribed
                // twice.
                if (_binder.DataSource == value) return;

                if (_binder.DataSource != null)
                {
                    _binder.DataSource.PropertyChanged -= ViewModelOnPropertyChanged;
                }

                // The product list must exist before the bindings and the new value, because the
                // SelectedProduct setter casts cbProduct.DataSource. LoadEkp runs after
                // subscribing, so an AvailableEkps change it raises reaches
                // ViewModelOnPropertyChanged.
                InitializeComboBoxBindings();
                InitializeBindings();

                _binder.DataSource = value;               
                _binder.DataSource.PropertyChanged += ViewModelOnPropertyChanged;
                _binder.DataSource.LoadEkp();
            }
        }

        private EkpViewModel SelectedEkp
        {
            get => cbEkp.SelectedItem as EkpViewModel;
            set
            {
                if (value != null)
                {
                    // Matching is by Id, so an EKP object from another list instance still selects
                    // the equal entry; if none matches, the selection is cleared.
                    var selected = _ekpListBindingHelper.DataSource.FirstOrDefault(ekp => ekp.Id == value.Id);
                    cbEkp.SelectedItem = selected;
                }
                else
                {
                    cbEkp.SelectedItem = null;
                }
            }
        }

        private Product SelectedProduct
        {
            get
            {
                // With no selection, or an item that is not an EnumValue, Paket is returned.
                if (cbProduct.SelectedValue != null)
                {
                    if (cbProduct.SelectedItem is EnumValue enumValue)
                    {
                        return (Product) enumValue.Value;
                    }
                }

                return Product.Paket;
            }
            set
            {
                var item =
                    ((IEnumerable<EnumValue>) cbProduct.DataSource).FirstOrDefault(a => (Product) a.EnumInstance == value);
                if (item != null)
                {
                    cbProduct.SelectedItem = item;
                }
                else
                {
                    // An unknown value selects the first entry, yet SetProductControl below still
                    // receives the requested value.
                    cbProduct.SelectedIndex = 0;
                }

                SetProductControl(value);
            }
        }

        public void InitializeLocalizations()
        {
            DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ProductControl_DisplayName_Text;

            gbProductSelection.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ProductControl_gbProductSelection_Text;

            lblProduct.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ProductControl_lblProduct_Text;
            lblEkp.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ProductControl_lblEkp_Text;
        }

        private void btnInvoiceNumber_Click(object sender, EventArgs e)
        {
            // The EKP manager opens only for a shipper account key above 0; otherwise a message
            // asks the user to pick an account.
            if (DataSource.kShipperAccount > 0)
            {
                // The previous Id is kept because LoadEkp replaces the list. With no prior
                // selection it is 0, and if the Id is gone after reloading, SelectedEkp becomes
                // null.
                var prevSelectedEkpId = SelectedEkp?.Id ?? 0;

                DataSource.OpenEkpManagementCommand?.Invoke(DataSource.kShipperAccount);
                DataSource.LoadEkp();
                SelectedEkp = DataSource.AvailableEkps.FirstOrDefault(ekp => ekp.Id == prevSelectedEkpId);
                return;
            }

            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ProductControl_SelectUserAccountToEditEkp_MessageBox_Message_Text, false);
        }
    }
}
