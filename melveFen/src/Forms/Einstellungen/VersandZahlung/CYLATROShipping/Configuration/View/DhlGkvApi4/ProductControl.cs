/*
 * A WinForms control that edits a ProductViewModel by letting the user choose a shipping product
 * and a billing number (Ekp), and shows a product-specific settings control below the selection.
 * Assigning DataSource fills both combo boxes, links ProductType and Ekp to the control through
 * the binder, subscribes to the view model's PropertyChanged and asks it to load its Ekp list.
 * Whenever AvailableEkps changes, the Ekp combo box is given the new list. The SelectedProduct
 * setter builds the matching child control, places it in the container panel and adjusts
 * scrolling. ValidateVm needs a child control placed by that setter beforehand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4
{
    [ToolboxItem(false)]
    public partial class ProductControl : Validation.ValidatableControlBase, ILocalizable
    {
        #region Member

        private readonly Forms.Binder.SimpleViewModelBinder<ProductViewModel> _binder;

        private Products.ProductControlBase _currentProductControl;

        /// <summary>
        /// Keys each Ekp by its Id, with null mapped to 0, so the combo box can pair items by Id.
        /// </summary>
        private readonly talteNor.ComboBoxBindingHelper<EkpViewModel, int> _ekpListBindingHelper =
          new talteNor.ComboBoxBindingHelper<EkpViewModel, int>(ekp => ekp == null ? 0 : ekp.Id);

        #endregion

        #region Constructor

        public ProductControl()
        {
            InitializeComponent();
            
            // At design time the binder stays null, so DataSource and the bindings only work at
            // runtime.
            if(!DesignMode)
                _binder = new Forms.Binder.SimpleViewModelBinder<ProductViewModel>(this, errorProvider1);

            InitializeLocalizations();
        }

        #endregion



        public override bool ValidateVm()
        {
            // Each check adds a bool. The child control is validated first, then the Ekp check
            // adds the value SetError returns. The result is true only when every entry is true.
            var validationresult = new List<bool> { _currentProductControl.ValidateVm() };

            if (SelectedEkp == null)
                validationresult.Add(SetError(cbEkp, CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ProductViewModel_NoEkpSelected_Error_Text));

            return validationresult.All(a => a);

        }

        private void InitializeComboBoxBindings()
        {
            // The list holds an EnumValue for each Product value. The SelectedProduct setter
            // depends on this List<EnumValue> when it casts DataSource.
            cbProduct.DataSource = EnumReader.GetValues<Product>().ToList();

            _ekpListBindingHelper.Bind(cbEkp, "DisplayName");
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!(sender is ProductViewModel vm))
                return;

            // Only AvailableEkps is handled; every other property change is ignored.
            if (e.PropertyName.Equals(nameof(ProductViewModel.AvailableEkps)))
                _ekpListBindingHelper.DataSource = vm.AvailableEkps;
        }

        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.ProductType, () => SelectedProduct, cbProduct);
            _binder.Bind(() => DataSource.Ekp, () => SelectedEkp, cbEkp);
            
        }

        private void SetProductControl(Product productType)
        {
            var control = ProductControlFactory.GetProductControl(productType);
            control.DataSource = DataSource;
            control.Dock = DockStyle.Fill;
            control.AutoSize = true;

            // Clearing before adding keeps a single product control in the container, and it is
            // the one later validated.
            tblProductSettingsContainerPanel.Controls.Clear();
            tblProductSettingsContainerPanel.Controls.Add(control);

            _currentProductControl = control;

            SetSize(productType);

        }

        private void SetSize(Product productType)
        {
            // Resets to the default first, so leaving PaketInternational turns scrolling off
            // again. The 600 minimum does nothing while AutoScroll is false.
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

        public void InitializeLocalizations()
        {
            DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ProductControl_DisplayName_Text;
            
            gbProductSelection.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ProductControl_gbProductSelection_Text;
            lblProduct.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ProductControl_lblProduct_Text;
            lblEkp.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ProductControl_lblEkp_Text;
        }

        private void btnInvoiceNumber_Click(object sender, EventArgs e)
        {
            // Without a shipper account (0 or less) no Ekp list can be edited, so only a message
            // is shown.
            if (DataSource.kShipperAccount > 0)
            {
                // LoadEkp replaces the list, so the Id (0 if none) is kept. If that Id is gone,
                // FirstOrDefault yields null and the selection is cleared.
                var prevSelectedEkpId = SelectedEkp?.Id ?? 0;

                DataSource.OpenEkpManagementCommand?.Invoke(DataSource.kShipperAccount);
                DataSource.LoadEkp();

                SelectedEkp = DataSource.AvailableEkps.FirstOrDefault(ekp => ekp.Id == prevSelectedEkpId);
            }
            else
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ProductControl_SelectUserAccountToEditEkp_MessageBox_Message_Text, false);
        }

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ProductViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Returning on the same instance avoids subscribing twice to PropertyChanged.
                if (value == _binder.DataSource) return;
                
                if (_binder.DataSource != null)
                    _binder.DataSource.PropertyChanged -= ViewModelOnPropertyChanged;
                
                // Both combo boxes are prepared and bound before the new view model is assigned to
                // the binder.
                InitializeComboBoxBindings();
                InitializeBindings();

                _binder.DataSource = value;

                _binder.DataSource.PropertyChanged += ViewModelOnPropertyChanged;

                // Called after subscribing, so an AvailableEkps change raised while loading
                // reaches ViewModelOnPropertyChanged.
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
                    // SelectedItem matches by object, so the item with the same Id is taken from
                    // the bound list. No match gives null.
                    var ekp = _ekpListBindingHelper.DataSource.FirstOrDefault(e => e.Id == value.Id);
                    cbEkp.SelectedItem = ekp;
                }
                else
                    cbEkp.SelectedItem = null;
               
            }
        }
        

        private Product SelectedProduct
        {
            get
            {
                if (cbProduct.SelectedValue != null)
                {
                    var ev = (EnumValue)cbProduct.SelectedItem;
                    if (ev != null)
                        return (Product)ev.Value;
                }

                // Paket is returned when nothing is selected.
                return Product.Paket;
            }

            set
            {
                // Matches by EnumInstance. An unknown value selects the first entry, yet the child
                // control is still built for the requested value.
                var selectedProduct = ( (List<EnumValue>) cbProduct.DataSource).FirstOrDefault(a => (Product)a.EnumInstance == value);
                if (selectedProduct != null) 
                    cbProduct.SelectedItem = selectedProduct;
                else
                    cbProduct.SelectedIndex = 0;

                SetProductControl(value);
            }
        }

        #endregion
    }
}
