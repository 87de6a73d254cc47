/*
 * Lets the user pick a shipper account from a SelectShipperAccountViewModel: its
 * FilteredShipperAccounts fill a drop-down list that shows each DisplayName. The control builds
 * its own controls and keeps its own error provider instead of using a binder. Setting DataSource
 * subscribes to the view model's PropertyChanged and fills the list. Later changes to the offered
 * accounts or the chosen one refill it. A user's pick is written back to ShipperAccount, and the
 * button only raises OpenShipperManagementEvent for the host to handle.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;

/// <summary>
/// The shipper account that a shipping method's settings use: one of the accounts of the types the carrier's panel allows,
/// and a button that opens the shipper accounts' management.
/// </summary>
[ToolboxItem(false)]
public class SelectCylatroShippingUserAccountControl : UserControl
{
    /// <summary>
    /// This provider is separate from any base class and marks only the drop-down.
    /// </summary>
    private readonly ErrorProvider errorProvider1;
    /// <summary>
    /// Kept so the old view model's handler can be removed when a new one is set.
    /// </summary>
    private SelectShipperAccountViewModel _dataSource;
    private readonly TableLayoutPanel tlpMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
    private readonly Label lblUserAccount = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Text = CYLATROShippingResources.ShippingConfiguration_SelectCylatroShippingUserAccountControl_lblUserAccount_Text };
    /// <summary>
    /// DropDownList allows only listed accounts to be chosen, and DisplayMember makes each item
    /// show its DisplayName.
    /// </summary>
    private readonly ComboBox cbUserAccount = new ComboBox { Name = "cbUserAccount", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(SlimShipperAccountViewModel.DisplayName) };
    private readonly Button btnShipperManagement = new Button { Name = "btnShipperManagement", Text = "...", AutoSize = true, Anchor = AnchorStyles.Left };

    public SelectCylatroShippingUserAccountControl()
    {
        // NeverBlink keeps the mark still.
        errorProvider1 = new ErrorProvider { ContainerControl = this, BlinkStyle = ErrorBlinkStyle.NeverBlink };
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tlpMain.Controls.Add(lblUserAccount, 0, 0);
        tlpMain.Controls.Add(cbUserAccount, 1, 0);
        tlpMain.Controls.Add(btnShipperManagement, 2, 0);
        Controls.Add(tlpMain);
        Height = 34;
        // SelectionChangeCommitted fires only on a user's choice, not when ShowAccounts sets
        // SelectedItem in code, so refilling never writes back; any item that is not a
        // SlimShipperAccountViewModel becomes null.
        cbUserAccount.SelectionChangeCommitted += (sender, e) => DataSource.ShipperAccount = cbUserAccount.SelectedItem as SlimShipperAccountViewModel;
        // With no subscriber the click does nothing.
        btnShipperManagement.Click += (sender, e) => OpenShipperManagementEvent?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Raised by the button: the caller opens the shipper accounts' management.</summary>
    public event EventHandler OpenShipperManagementEvent;

    /// <summary>The selection: the accounts offered and the chosen one; a rebuilt list keeps the choice.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public SelectShipperAccountViewModel DataSource
    {
        get => _dataSource;
        set
        {
            if (_dataSource != null)
            {
                // Unsubscribing stops an earlier view model from refilling this list.
                _dataSource.PropertyChanged -= OnDataSourcePropertyChanged;
            }
            _dataSource = value;
            // The value must be non-null, because it is subscribed to without a check.
            value.PropertyChanged += OnDataSourcePropertyChanged;
            ShowAccounts();
        }
    }

    /// <summary>Marks the choice when no account is chosen; true when one is.</summary>
    public bool ValidateVm()
    {
        // A null or empty text counts as valid and clears the mark.
        string error = DataSource.ValidateShipperAccount();
        errorProvider1.SetError(cbUserAccount, error);
        return string.IsNullOrEmpty(error);
    }

    private void OnDataSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Other properties of the view model leave the list as it is.
        if (e.PropertyName is nameof(SelectShipperAccountViewModel.FilteredShipperAccounts) or nameof(SelectShipperAccountViewModel.ShipperAccount))
        {
            ShowAccounts();
        }
    }

    private void ShowAccounts()
    {
        // After Clear nothing is selected, so the chosen account shows only if the rebuilt list
        // contains it.
        cbUserAccount.Items.Clear();
        // A null list of accounts gives an empty drop-down.
        foreach (SlimShipperAccountViewModel account in DataSource.FilteredShipperAccounts ?? new BindingList<SlimShipperAccountViewModel>())
        {
            cbUserAccount.Items.Add(account);
        }
        cbUserAccount.SelectedItem = DataSource.ShipperAccount;
    }
}
