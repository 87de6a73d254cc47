/*
 * Shows the ParcelOne delivery options: a product combo box, a panel holding the options control
 * for the chosen product, and an export documents control below. Assigning DataSource fills the
 * product list, gives the same view model to the export documents control and the binder, binds
 * the stored product type to the combo box and builds the matching options control. Product
 * changes from the binding or the user both reach ShowProductControl, which swaps the panel's
 * control only when the type differs from the one shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne;

/// <summary>
/// The ParcelOne settings' delivery options tab (written from its resources, ShippingConfiguration_ParcelOneDeliveryOptionsControl_*):
/// the product, the chosen product's options panel (the first commit's ProductControlFactory) and the export documents
/// (the first commit's ParcelOneExportDocumentsControl).
/// </summary>
[ToolboxItem(false)]
public class ParcelOneDeliveryOptionsControl : ShippingConfigurationControlBase, ILocalizable
{
    private readonly SimpleViewModelBinder<ParcelOneShippingConfigurationViewModel> _binder;

    private TableLayoutPanel tblMain;
    private GroupBox gbxProducts;
    private TableLayoutPanel tblProducts;
    private Label lblProductType;
    private ComboBox cbProductType;
    private Panel pnlProductSettings;
    private ParcelOneExportDocumentsControl ctrlExportDocuments;
    /// <summary>
    /// Null until the first options control is built, so the first ShowProductControl call always
    /// builds one.
    /// </summary>
    private ParcelOneProductTypes? _shownProductType;

    public ParcelOneDeliveryOptionsControl()
    {
        InitializeComponent();

        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<ParcelOneShippingConfigurationViewModel>(this, errorProvider1);
        }

        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public override ShippingConfigurationViewModelBase DataSource
    {
        get => _binder.DataSource;
        set
        {
            if (value is not ParcelOneShippingConfigurationViewModel vm)
            {
                // The null-conditional keeps the message itself from throwing; a null value gives
                // an empty type name.
                throw new InvalidCastException($"Der Typ '{value?.GetType()}' kann nicht in den Typ '{nameof(ParcelOneShippingConfigurationViewModel)}' konvertiert werden");
            }

            // The list is filled before the binding selects the stored product in it.
            cbProductType.DataSource = EnumReader.GetValues<ParcelOneProductTypes>().ToList();
            // Both this control and the binder get the same instance, so their edits land in one
            // view model.
            ctrlExportDocuments.DataSource = vm;
            _binder.DataSource = vm;
            _binder.Bind(() => ParcelOneDataSource.ParcelOneProductType, () => SelectedProductType, cbProductType);
            ShowProductControl(vm.ParcelOneProductType);
        }
    }

    private ParcelOneShippingConfigurationViewModel ParcelOneDataSource => _binder.DataSource;

    private ParcelOneProductTypes SelectedProductType
    {
        // With nothing selected, the getter falls back to Basic.
        get => cbProductType.SelectedItem is EnumValue item ? (ParcelOneProductTypes)item.Value : ParcelOneProductTypes.Basic;
        set
        {
            // Items are matched by numeric value, not index; with no match FirstOrDefault yields
            // null and the selection is cleared.
            cbProductType.SelectedItem = ((IEnumerable<EnumValue>)cbProductType.DataSource).FirstOrDefault(a => a.Value == (int)value);
            // Covers the case where the index did not change and no event fired; otherwise
            // SelectedIndexChanged already showed the control and the guard returns.
            ShowProductControl(value);
        }
    }

    /// <summary>The chosen product's options and the export documents are checked.</summary>
    public override bool ValidateVm()
    {
        // Both results are computed before combining, so the export documents are validated even
        // when a product control fails; an empty panel counts as valid.
        bool validProduct = pnlProductSettings.Controls.OfType<ValidatableControlBase>().All(control => control.ValidateVm());
        bool validExportDocuments = ctrlExportDocuments.ValidateVm();
        return validProduct && validExportDocuments;
    }

    public void InitializeLocalizations()
    {
        gbxProducts.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneDeliveryOptionsControl_gbxProducts_Text;
        lblProductType.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneDeliveryOptionsControl_lblProductType_Text;
    }

    /// <summary>Shows the options panel of the product, bound to the same view model, unless it is shown already.</summary>
    private void ShowProductControl(ParcelOneProductTypes productType)
    {
        if (ParcelOneDataSource == null || productType == _shownProductType)
        {
            return;
        }

        _shownProductType = productType;
        // The old control is taken before Clear and disposed after it, so the panel never holds a
        // disposed control.
        Control oldControl = pnlProductSettings.Controls.Cast<Control>().FirstOrDefault();
        pnlProductSettings.Controls.Clear();
        oldControl?.Dispose();
        pnlProductSettings.Controls.Add(ProductControlFactory.GetProductControl(productType, ParcelOneDataSource));
    }

    /// <summary>
    /// The product group gets a fixed 180-pixel row and the export documents fill the rest;
    /// SelectedIndexChanged swaps the options panel on user picks.
    /// </summary>
    private void InitializeComponent()
    {
        tblMain = new TableLayoutPanel();
        gbxProducts = new GroupBox();
        tblProducts = new TableLayoutPanel();
        lblProductType = new Label();
        cbProductType = new ComboBox();
        pnlProductSettings = new Panel();
        ctrlExportDocuments = new ParcelOneExportDocumentsControl();
        SuspendLayout();
        tblMain.ColumnCount = 1;
        tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tblMain.Controls.Add(gbxProducts, 0, 0);
        tblMain.Controls.Add(ctrlExportDocuments, 0, 1);
        tblMain.Dock = DockStyle.Fill;
        tblMain.AutoScroll = true;
        tblMain.Name = "tblMain";
        tblMain.RowCount = 2;
        tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 180F));
        tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tblProducts.ColumnCount = 2;
        tblProducts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
        tblProducts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
        tblProducts.Controls.Add(lblProductType, 0, 0);
        tblProducts.Controls.Add(cbProductType, 1, 0);
        tblProducts.Controls.Add(pnlProductSettings, 0, 1);
        tblProducts.SetColumnSpan(pnlProductSettings, 2);
        tblProducts.Dock = DockStyle.Fill;
        tblProducts.Name = "tblProducts";
        tblProducts.RowCount = 2;
        tblProducts.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        tblProducts.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        lblProductType.AutoSize = true;
        lblProductType.Anchor = AnchorStyles.Left;
        lblProductType.Name = "lblProductType";
        cbProductType.Dock = DockStyle.Fill;
        cbProductType.DropDownStyle = ComboBoxStyle.DropDownList;
        cbProductType.Name = "cbProductType";
        cbProductType.SelectedIndexChanged += (sender, e) => ShowProductControl(SelectedProductType);
        pnlProductSettings.Dock = DockStyle.Fill;
        pnlProductSettings.Name = "pnlProductSettings";
        gbxProducts.Controls.Add(tblProducts);
        gbxProducts.Dock = DockStyle.Fill;
        gbxProducts.Name = "gbxProducts";
        ctrlExportDocuments.Dock = DockStyle.Fill;
        ctrlExportDocuments.Name = "ctrlExportDocuments";
        Controls.Add(tblMain);
        Name = "ParcelOneDeliveryOptionsControl";
        Size = new System.Drawing.Size(647, 520);
        ResumeLayout(false);
    }
}
