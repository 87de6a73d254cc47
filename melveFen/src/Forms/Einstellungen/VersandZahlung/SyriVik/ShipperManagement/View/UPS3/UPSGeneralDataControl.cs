/*
 * Edits the general data of a UPS shipper account (display name, customer number, shipping
 * interface, account type) and checks its UPS login. Setting DataSource fills the combo boxes,
 * registers two-way bindings between view-model properties and the private wrapper properties
 * below, then attaches the view model to the binder. Selection changes in either combo box are
 * forwarded to the base class's change notifications. The status icon shows failed, token-present
 * or the result of the last login attempt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using melveFen.Forms.Binder;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;

namespace melveFen.Forms.Einstellungen.VersandZahlung.SyriVik.ShipperManagement.View.UPS3
{
    public partial class UPSGeneralDataControl : ShipperAccountControlBase, ILocalizable
    {
        /// <summary>
        /// Created only outside the designer, so it is null in design mode.
        /// </summary>
        private readonly SimpleViewModelBinder<ShipperAccountViewModel> _binder;
        private readonly Bitmap _failedbmp;
        private readonly Bitmap _successbmp;
        private readonly Bitmap _tokenExistsbmp;

        /// <summary>
        /// The status icon starts visible with the failed image until DataSource or a login attempt
        /// changes it.
        /// </summary>
        public UPSGeneralDataControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<ShipperAccountViewModel>(this, errorProvider1);
            }

            var resManager = new System.Resources.ResourceManager(typeof(CYLATROShippingResources));
            // Each resource bitmap is copied and the source is disposed at the end of the using
            // block, so the fields own their own images.
            using (var successSource = (Bitmap)resManager.GetObject("Success"))
            using (var failedSource = (Bitmap)resManager.GetObject("Failed"))
            using (var tokenExistsSource = (Bitmap)resManager.GetObject("TokenExists"))
            {
                _successbmp = new Bitmap(successSource);
                _failedbmp = new Bitmap(failedSource);
                _tokenExistsbmp = new Bitmap(tokenExistsSource);
            }

            statusIcon.Image = _failedbmp;
            statusIcon.Visible = true;
            // Runs after InitializeComponent so the resource texts replace the designer's label
            // texts.
            InitializeLocalizations();
        }

        /// <inheritdoc />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShipperAccountViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Order matters: the combo boxes need their item lists before the bindings and the
                // binder's DataSource try to select items in them. A null value throws here.
                InitializeComboboxBindings(value);
                InitializeBindings();

                _binder.DataSource = value;

                // Replaces the account type list from InitializeComboboxBindings with the view
                // model's allowed types and reselects the current type.
                RebuildAccountTypeListing(value.PossibleAccountTypes, value.ShipperAccountType);

                // A stored OAuth token id above zero shows the token image instead of the failed
                // image; with no token the icon keeps whatever it showed before.
                if (DataSource?.UpsUserDataViewModel.OAuthTokenId > 0)
                {
                    statusIcon.Image = _tokenExistsbmp;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanEditConfigName
        {
            get => tbConfigname.Enabled;
            set => tbConfigname.Enabled = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CanEditUserName
        {
            get => tbUsername.Enabled;
            set => tbUsername.Enabled = value;
        }

        private bool CanEditShipperAccountType
        {
            get => cbAccountType.Enabled;
            set => cbAccountType.Enabled = value;
        }

        /// <summary>
        /// Both this and CanEditVersanddienstleister drive the same combo box's Enabled state, so
        /// whichever binding updates last decides.
        /// </summary>
        private bool CanEditShippingProvider
        {
            get => cbVersanddienstleister.Enabled;
            set => cbVersanddienstleister.Enabled = value;
        }

        private bool CanEditVersanddienstleister
        {
            get => cbVersanddienstleister.Enabled;
            set => cbVersanddienstleister.Enabled = value;
        }

        private string Configname
        {
            get => tbConfigname.Text;
            set => tbConfigname.Text = value;
        }

        private string UserName
        {
            get => tbUsername.Text;
            set => tbUsername.Text = value;
        }

        private IShippingServiceProviderModel ConfigurationType
        {
            get => (IShippingServiceProviderModel)cbVersanddienstleister.SelectedItem;
            set
            {
                // IndexOf returns -1 when the provider is not in the list, which clears the combo
                // box selection.
                var valueIndex = DataSource.PossibleShippingServiceProvider.IndexOf(value);
                cbVersanddienstleister.SelectedIndex = valueIndex;
            }
        }

        private AccountTypes ShipperAccountType
        {
            get
            {
                // With nothing selected, or an item that is not an EnumValue, the getter reports
                // AccountTypes.Create.
                if (cbAccountType.SelectedValue != null && cbAccountType.SelectedItem is EnumValue enumValue)
                {
                    return (AccountTypes)enumValue.Value;
                }

                return AccountTypes.Create;
            }
            set
            {
                var matchingValue = ((IEnumerable<EnumValue>)cbAccountType.DataSource).FirstOrDefault(enumValue => (AccountTypes)enumValue.EnumInstance == value);
                if (matchingValue != null)
                {
                    cbAccountType.SelectedItem = matchingValue;
                }
                else
                {
                    // With no matching entry the first entry is selected, so the list must hold at
                    // least one item here.
                    cbAccountType.SelectedIndex = 0;
                }
            }
        }

        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            lblUsername.Text = CYLATROShippingResources.ShipperManagement_UpsShipperAccountControl_lblShipperId_Text;
            lblName.Text = CYLATROShippingResources.ShipperManagement_GeneralDataControl_lblName_Text;
            lblProvider.Text = CYLATROShippingResources.ShipperManagement_GeneralDataControl_lblProvider_Text;
            lblAccountType.Text = CYLATROShippingResources.ShipperManagement_GeneralDataControl_lblAccountType_Text;
        }

        /// <summary>
        /// Collects one result per checked field and is valid only when every result is true;
        /// currently only the user name is checked.
        /// </summary>
        public override bool ValidateVm()
        {
            var valid = new List<bool>
            {
                SetError(tbUsername, DataSource.ValidateProperty(() => DataSource.UserName))
            };

            return valid.All(isValid => isValid);
        }

        private void RebuildAccountTypeListing(List<EnumValue> possibleAccountTypes, AccountTypes currentSelectedValue)
        {
            // Wrapping the list in a BindingList sets a new DataSource, which drops the previous
            // selection; the setter below restores it.
            cbAccountType.DataSource = new BindingList<EnumValue>(possibleAccountTypes);

            ShipperAccountType = currentSelectedValue;
        }

        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.DisplayName, () => Configname, tbConfigname);
            _binder.Bind(() => DataSource.CanEditConfigname, () => CanEditConfigName, tbConfigname);

            _binder.Bind(() => DataSource.UserName, () => UserName, tbUsername);
            _binder.Bind(() => DataSource.CanEditUsername, () => CanEditUserName, tbUsername);

            _binder.Bind(() => DataSource.ShippingServiceProviderType, () => ConfigurationType, cbVersanddienstleister);
            _binder.Bind(() => DataSource.CanEditVersanddienstleister, () => CanEditVersanddienstleister, cbVersanddienstleister);

            _binder.Bind(() => DataSource.ShipperAccountType, () => ShipperAccountType, cbAccountType);
            _binder.Bind(() => DataSource.CanEditAccountType, () => CanEditShipperAccountType, cbAccountType);

            _binder.Bind(() => DataSource.CanEditShippingProvider, () => CanEditShippingProvider, cbVersanddienstleister);
        }

        private void InitializeComboboxBindings(ShipperAccountViewModel value)
        {
            // Temporary full list of account types; RebuildAccountTypeListing later narrows it to
            // the view model's allowed types.
            cbAccountType.DataSource = new BindingList<EnumValue>(EnumReader.GetValues<prireTec.classes.solsaTec.cylatroShipperaccountBase.AccountType>());

            cbVersanddienstleister.DataSource = value.PossibleShippingServiceProvider;
            // Items are shown by their Name property and keyed by kShippingServiceProvider.
            cbVersanddienstleister.DisplayMember = "Name";
            cbVersanddienstleister.ValueMember = "kShippingServiceProvider";
        }

        private void cbConfigType_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnVersanddienstleisterChanged();
        }

        private void cbAccountType_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnShipperAccountTypeChanged();
        }

        /// <summary>
        /// Hides the icon while the request runs. Configure is called with the account's test flag
        /// before authorization is attempted.
        /// </summary>
        private async void BtnLoginOnClick(object sender, EventArgs e)
        {
            statusIcon.Visible = false;
            statusIcon.Image = null;

            var upsUserDataViewModel = DataSource.UpsUserDataViewModel;
            upsUserDataViewModel.Configure(DataSource.TestAccount);

            // ConfigureAwait(true) resumes on the UI thread, so the status icon can be updated
            // directly afterwards.
            bool isValidAuthorization = await upsUserDataViewModel.TryAuthorizeOAuthAsync().ConfigureAwait(true);
            statusIcon.Image = isValidAuthorization ? _successbmp : _failedbmp;
            statusIcon.Visible = true;
        }
    }
}
