using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement;
using melveFen.Forms.Firma;
using melveFen.WPF.DialogHeader;
using prireTec.classes.Models.Firma;
using prireTec.classes.Models.Land;
using prireTec.classes.Models.Shipping.Account;
using privaNix;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View;

/// <summary>
/// The CYLATRO-Shipping settings of a shipping method: the settings panel of its carrier under the dialog's header. OK
/// checks the panel and writes the edited values back into the method's settings; Cancel leaves them as they were.
/// The panel's account button opens the shipper accounts' management, and the accounts are read again after it.
/// </summary>
public class CylatroShippingConfigurationForm : Form
{
    private readonly ShippingConfigurationControlBase _shippingControl;
    private readonly ShippingConfigurationViewModelBase _viewModel;
    private readonly ShipperAccountRepository _shipperAccountRepository;
    private readonly DialogHeader header = new DialogHeader { Dock = DockStyle.Top };
    private readonly cylatroDialogFooter footer = new cylatroDialogFooter { Dock = DockStyle.Bottom };

    public CylatroShippingConfigurationForm(ShippingConfigurationControlBase shippingControl, ShippingConfigurationViewModelBase viewModel, ShipperAccountRepository shipperAccountRepository)
    {
        _shippingControl = shippingControl;
        _viewModel = viewModel;
        _shipperAccountRepository = shipperAccountRepository;

        Text = CYLATROShippingResources.ShippingConfiguration_CylatroShippingConfigurationForm_Text;
        StartPosition = FormStartPosition.CenterParent;
        Size = new System.Drawing.Size(1000, 800);
        header.HeaderTitle = viewModel.HeaderTitle;
        header.HeaderDescription = CYLATROShippingResources.ShippingConfiguration_CylatroShippingConfigurationForm_header_HeaderDescription;
        header.HotlinkTitle = CYLATROShippingResources.ShippingConfiguration_CylatroShippingConfigurationForm_header_HotlinkTitle;
        header.HotlinkUrl = viewModel.HotLinkUrl;
        shippingControl.Dock = DockStyle.Fill;
        Controls.Add(shippingControl);
        Controls.Add(header);
        Controls.Add(footer);
        footer.setButtonsDynamically(cylatroFooterType.OK, cylatroFooterType.Cancel);
        footer.getButton(cylatroFooterType.OK).Click += OnOk;
        shippingControl.DataSource = viewModel;
        shippingControl.OpenShipperManagementEvent += OnOpenShipperManagement;
    }

    /// <summary>
    /// Settings that the panel refuses keep the dialog open; valid ones are written back and the dialog closes.
    /// </summary>
    private void OnOk(object sender, EventArgs e)
    {
        if (!_shippingControl.ValidateVm())
        {
            DialogResult = DialogResult.None;
            return;
        }
        _viewModel.WriteBackValues();
        DialogResult = DialogResult.OK;
        Close();
    }

    private void OnOpenShipperManagement(object sender, EventArgs e)
    {
        new ShipperAccountManagementController().ShowDialog(_shipperAccountRepository, new CompanySelector(new CompanyRepository()), new CountryRepository());
        ReadShipperAccounts(_viewModel.PossibleShipperAccounts, _shipperAccountRepository);
        _viewModel.OnClosedShipperManagementVm(this, EventArgs.Empty);
    }

    /// <summary>
    /// Fills the list of the accounts that the settings offer with all stored accounts.
    /// </summary>
    public static BindingList<SlimShipperAccountViewModel> ReadShipperAccounts(BindingList<SlimShipperAccountViewModel> accounts, ShipperAccountRepository shipperAccountRepository)
    {
        accounts.Clear();
        foreach (var account in shipperAccountRepository.LoadAll())
        {
            accounts.Add(new SlimShipperAccountViewModel(account));
        }
        return accounts;
    }
}
