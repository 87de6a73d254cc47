/*
 * Lets the user add, edit and remove shipper accounts and writes them through
 * ShipperAccountRepository. The constructor loads carriers, countries and accounts once; each
 * account is wrapped in a ShipperAccountViewModel kept in the Tag of its tree node, and all view
 * models share the same carrier and country lists. Selecting a node calls ShowAccount, which picks
 * the account control by carrier and account type, replaces the shown control and shows the
 * account again after its carrier or type changed. Removed accounts are only collected; Save
 * checks the shown account, then deletes the removed ones and writes back and saves every account
 * left in the tree. Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.DHL;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.HermesHsi;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.SyriVik.ShipperManagement.View.UPS3;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Shipping;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View;

/// <summary>
/// The management of the shipper accounts: the accounts in a list, the chosen one in the account control of its
/// carrier; Save checks the shown account and writes all accounts, removed ones are deleted.
/// </summary>
public class ShipperAccountManagementForm : talteNor.cylatroForm.cylatroForm
{
    private readonly ShipperAccountRepository _shipperAccountRepository;
    /// <summary>
    /// Loaded once and shared by every account view model.
    /// </summary>
    private readonly List<IShippingServiceProviderModel> _shippingServiceProviders;
    private readonly List<CountryViewModel> _countries;
    /// <summary>
    /// Deleted only in Save; closing with Cancel leaves them in the repository.
    /// </summary>
    private readonly List<ShipperAccountViewModel> _removed = new List<ShipperAccountViewModel>();
    private readonly privaNix.cylatroDialogHeader pnlHeader = new privaNix.cylatroDialogHeader { Dock = DockStyle.Top, Height = 60 };
    private readonly TreeView treeView = new TreeView { Name = "treeView", Dock = DockStyle.Fill, HideSelection = false };
    private readonly Panel pnlAccounts = new Panel { Dock = DockStyle.Left, Width = 260 };
    private readonly FlowLayoutPanel pnlAccountButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
    private readonly Button btnAddSub = new Button { Name = "btnAddSub", AutoSize = true, Text = CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_btnAddSub_Text };
    private readonly Button btnDelete = new Button { Name = "btnDelete", AutoSize = true, Text = CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_btnDelete_Text };
    private readonly Panel pnlAccount = new Panel { Name = "pnlAccount", Dock = DockStyle.Fill, AutoScroll = true };
    private readonly Label lblEmptyList = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_treeView_EmptyListMessage };
    private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
    private readonly Button btnCancel = new Button { Name = "btnCancel", AutoSize = true, DialogResult = DialogResult.Cancel, Text = CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_btnCancel_Text };
    private readonly Button btnOk = new Button { Name = "btnOk", AutoSize = true, Text = CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_btnOk_Text };
    /// <summary>
    /// Null while no account is shown.
    /// </summary>
    private ShipperAccountControlBase _accountControl;

    public ShipperAccountManagementForm(ShipperAccountRepository shipperAccountRepository)
    {
        _shipperAccountRepository = shipperAccountRepository;
        _shippingServiceProviders = shipperAccountRepository.LoadShippingServiceProviders();
        // Each country becomes a CountryViewModel of ISO code and name; the same instances are
        // handed to every account.
        _countries = shipperAccountRepository.LoadCountries().Select(land => new CountryViewModel(land.cISO, land.cName)).ToList();
        Text = CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_Title;
        Width = 900;
        Height = 560;
        pnlHeader.Text = CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_Header_Title;
        pnlHeader.Description = CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_Header_Description;
        pnlHeader.HelpText = CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_Header_HotlinkTitle;
        pnlHeader.HelpUrl = CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_Header_HotlinkUrl;
        pnlAccountButtons.Controls.AddRange(new Control[] { btnAddSub, btnDelete });
        pnlAccounts.Controls.Add(treeView);
        pnlAccounts.Controls.Add(pnlAccountButtons);
        pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOk });
        // The last control added docks first, so the header takes the top, the buttons the bottom,
        // the list the left side and the account panel fills the rest.
        Controls.Add(pnlAccount);
        Controls.Add(pnlAccounts);
        Controls.Add(pnlButtons);
        Controls.Add(pnlHeader);
        // Esc or btnCancel closes the dialog with Cancel without calling Save.
        CancelButton = btnCancel;
        btnAddSub.Click += (sender, e) => AddAccount();
        btnDelete.Click += (sender, e) => RemoveAccount();
        // btnOk has no DialogResult, so the dialog closes through it only when Save succeeds.
        btnOk.Click += (sender, e) => Save();
        // Every node gets a ShipperAccountViewModel as its Tag here or in AddAccount, so the cast
        // holds.
        treeView.AfterSelect += (sender, e) => ShowAccount((ShipperAccountViewModel)e.Node.Tag);
        foreach (cylatroShipperaccount account in shipperAccountRepository.LoadAll())
        {
            treeView.Nodes.Add(new TreeNode(account.cName) { Tag = NewAccountViewModel(account) });
        }
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // Selecting the first node raises AfterSelect, which shows it.
        if (treeView.Nodes.Count > 0)
        {
            treeView.SelectedNode = treeView.Nodes[0];
        }
        else
        {
            // An empty list shows the hint instead of an account control; AddAccount takes it
            // away.
            pnlAccount.Controls.Add(lblEmptyList);
        }
    }

    /// <summary>
    /// Shows the account in the control of its carrier; the control is only replaced where the carrier needs another one.
    /// </summary>
    private void ShowAccount(ShipperAccountViewModel account)
    {
        // A null carrier falls to the default case in ControlTypeFor.
        Type controlType = ControlTypeFor(account.ShippingServiceProviderType, account.ShipperAccountType);
        // Same account and same control type means nothing to do; this also ends the chain of
        // showAgain calls once carrier and type are settled.
        if (_accountControl != null && _accountControl.DataSource == account && _accountControl.GetType() == controlType)
        {
            return;
        }

        pnlAccount.Controls.Clear();
        // Clear only takes the old control off the panel, so it is disposed here.
        _accountControl?.Dispose();
        _accountControl = (ShipperAccountControlBase)Activator.CreateInstance(controlType);
        // Docked at the top of the scrolling panel so a tall control can be scrolled.
        _accountControl.Dock = DockStyle.Top;
        // The control is on the form before it gets its account, so that its lists are bound when the values arrive.
        pnlAccount.Controls.Add(_accountControl);
        _accountControl.DataSource = account;
        // The control writes the chosen carrier or account type into the account after it has told of the change, so the
        // account is shown again once that is done.
        EventHandler showAgain = (sender, e) => BeginInvoke(new Action(() =>
        {
            // The posted call runs later, after the current event has been handled; by then the
            // form may be closed or another node selected.
            if (!IsDisposed && treeView.SelectedNode?.Tag == account)
            {
                ShowAccount(account);
            }
        }));
        // Only the new control gets these handlers, as the old one was disposed.
        _accountControl.VersanddienstleisterChanged += showAgain;
        _accountControl.ShipperAccountTypeChanged += showAgain;
    }

    /// <summary>The account control of the carrier: Hermes HSI and UPS accounts sign in at the
    /// carrier, ParcelOne accounts keep their consigner, GLS, Internetmarke, Austrian Post, DPD Meta and DHL business
    /// customer accounts their own data and sender address (a DPD Meta returns account only its business unit), the
    /// others need their general data.</summary>
    private static Type ControlTypeFor(IShippingServiceProviderModel provider, AccountTypes accountType)
    {
        // With a null carrier the switch value is null and the default control is chosen.
        switch (provider?.nShippingServiceProviderType)
        {
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.HermesHsi:
                return typeof(HermesHsiGeneralDataControl);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Ups:
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.UPSProvider:
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.UPSFennedor:
                return typeof(UPSGeneralDataControl);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.ParcelOne:
                return typeof(ParcelOneShipperAccountControl);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Gls:
                return typeof(GlsShipperAccountControl);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Internetmarkev2:
                return typeof(InternetmarkeV2ShipperAccountControl);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.PostAt:
                return typeof(PostAtShipperAccountControl);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DPDMeta:
                // DPD Meta is the only carrier whose control also depends on the account type:
                // Return selects the returns control.
                return accountType == AccountTypes.Return ? typeof(DpdMetaShipperReturnAccountControl) : typeof(DpdMetaShipperAccountControl);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi3:
                return typeof(DhlGkvApi3ShipperAccountControl);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi4:
                return typeof(Dhlgkvapi4ShipperAccountControl);
            default:
                return typeof(BasicShipperAccountControl);
        }
    }

    private void AddAccount()
    {
        // Removing the hint does nothing when it is not on the panel.
        pnlAccount.Controls.Remove(lblEmptyList);
        // The new account starts from an empty model and is only written when Save runs.
        var account = NewAccountViewModel(new cylatroShipperaccount());
        var node = new TreeNode(account.DisplayName) { Tag = account };
        treeView.Nodes.Add(node);
        // Selecting the node raises AfterSelect, which shows the new account.
        treeView.SelectedNode = node;
    }

    /// <summary>The account as its control edits it; a DHL account's billing numbers open in their management.</summary>
    private ShipperAccountViewModel NewAccountViewModel(cylatroShipperaccount account)
    {
        // Each view model gets the shared carrier and country lists loaded in the constructor.
        return new ShipperAccountViewModel(account, _shippingServiceProviders, _countries)
        {
            OpenDhlEkpManagementCommand = kShipperAccount => new DhlEkpManagementController().ShowDialog(new DhlEkpRepository(), kShipperAccount),
        };
    }

    private void RemoveAccount()
    {
        // Nothing selected means nothing to remove.
        if (treeView.SelectedNode == null)
        {
            return;
        }

        var account = (ShipperAccountViewModel)treeView.SelectedNode.Tag;
        // Kept for deletion in Save; until then the repository still holds the account.
        _removed.Add(account);
        treeView.Nodes.Remove(treeView.SelectedNode);
        // The shown control is only disposed when it displays the removed account.
        if (_accountControl?.DataSource == account)
        {
            pnlAccount.Controls.Clear();
            _accountControl.Dispose();
            _accountControl = null;
        }
    }

    /// <summary>Writes all accounts when the shown one is valid; else its errors stay shown and the dialog stays open.</summary>
    private void Save()
    {
        // Only the shown account is validated; the others are written without this check.
        if (_accountControl != null && !_accountControl.ValidateVm())
        {
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_OnFormClosing_DataError_Message,
                CYLATROShippingResources.ShipperManagement_ShipperAccountManagementForm_OnFormClosing_SaveError_Caption);
            return;
        }

        // Deletions run before the remaining accounts are saved.
        foreach (ShipperAccountViewModel account in _removed)
        {
            _shipperAccountRepository.Delete(account.Model);
        }

        foreach (ShipperAccountViewModel account in treeView.Nodes.Cast<TreeNode>().Select(node => (ShipperAccountViewModel)node.Tag))
        {
            // The view model's values are written into the model before the repository saves it.
            account.WriteValuesBackToModel();
            _shipperAccountRepository.Save(account.Model);
        }

        // The OK result tells the caller that the accounts were written.
        DialogResult = DialogResult.OK;
        Close();
    }
}
