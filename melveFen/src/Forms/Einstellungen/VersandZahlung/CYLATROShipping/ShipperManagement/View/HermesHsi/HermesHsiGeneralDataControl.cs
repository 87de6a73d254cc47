/*
 * Shows and edits the general data of a HermesHsi shipper account (configuration name, user name,
 * shipping provider, account type) and runs an OAuth login from a button, showing the outcome as a
 * status icon. Assigning DataSource drives everything: it fills both combo boxes, registers the
 * bindings between view-model properties and the wrapper properties below, and then hands the
 * model to the binder. Next it replaces the account-type list with the model's own possible types
 * and shows the token icon if a token id is stored. The control copies three status bitmaps from
 * resources, keeps them for its lifetime and disposes them in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.Binding;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Ui;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Event;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel.Enums;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using ShippingResources = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources.CYLATROShippingResources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.HermesHsi;

/// <summary>
/// UserControl for the GeneralData tabpage specific for HermesHsi.
/// </summary>
public class HermesHsiGeneralDataControl : ShipperAccountControlBase, ILocalizable
{
    /// <summary>
    /// Created only when not in design mode, so DataSource and validation depend on a runtime
    /// instance.
    /// </summary>
    private readonly SimpleViewModelBinder<ShipperAccountViewModel> _binder;
    /// <summary>
    /// The three status bitmaps are private copies owned by this control and are released in
    /// Dispose.
    /// </summary>
    private readonly Bitmap _failedbmp;
    private readonly Bitmap _successbmp;
    private readonly Bitmap _tokenExistsbmp;
    private IContainer components;
    private TableLayoutPanel tblGeneralData;
    private Label lblUsername;
    private TextBox tbUsername;
    private Label lblName;
    private TextBox tbConfigname;
    private ComboBox cbVersanddienstleister;
    private Label lblProvider;
    private ComboBox cbAccountType;
    private Label lblAccountType;
    private Button btnLogin;
    private PictureBox statusIcon;
    private PictureBox imgUsername;
    private ToolTip ttMandantData;
    private TableLayoutPanel tlpUsername;

    /// <summary>
    /// Default ctor
    /// </summary>
    public HermesHsiGeneralDataControl()
    {
        InitializeComponent();
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<ShipperAccountViewModel>(this, errorProvider1);
        }

        var rsx = new System.Resources.ResourceManager(typeof(ShippingResources));

        // The loaded resource bitmap is disposed at once and only the new Bitmap copy is kept, so
        // the control never holds the resource manager's object.
        using (var src = (Bitmap) rsx.GetObject("Success")!) _successbmp = new Bitmap(src);
        using (var src = (Bitmap) rsx.GetObject("Failed")!) _failedbmp = new Bitmap(src);
        using (var src = (Bitmap) rsx.GetObject("TokenExists")!) _tokenExistsbmp = new Bitmap(src);
        // Starts on the failed icon until a stored token (DataSource setter) or a login result
        // replaces it.
        statusIcon.Image = _failedbmp;
        statusIcon.Visible = true;

        SetMandantInformationsToolTip(ttMandantData, imgUsername);

        InitializeLocalizations();
    }

    /// <summary>
    /// The text template is formatted with Environment.NewLine as argument {0}, so that placeholder
    /// becomes a line break in the tooltip.
    /// </summary>
    public void SetMandantInformationsToolTip(ToolTip tt, Control control)
    {
        var title = ShippingResources.ShippingConfiguration_HermesHsiGeneralDataControl_MandantInformation_ToolTip_Title;
        var text = ShippingResources.ShippingConfiguration_HermesHsiGeneralDataControl_MandantInformation_ToolTip_TextTemplate;

        tt.ToolTipTitle = title;
        tt.SetToolTip(control, string.Format(text, Environment.NewLine));
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public override ShipperAccountViewModel? DataSource
    {
        get => _binder.DataSource;
        // The order matters: combo lists are filled before bindings are registered, and bindings
        // exist before the binder receives the model. value is dereferenced directly, so it must
        // not be null.
        set
        {
            InitializeComboboxBindings(value);
            InitializeBindings();

            _binder.DataSource = value;

            // Replaces the full enum list set in InitializeComboboxBindings with the model's
            // allowed types, then restores the model's selection.
            RebuildAccountTypeListing(value.PossibleAccountTypes, value.ShipperAccountType);
            SetUsernameAndPasswordLabelText(value.ShipperAccountType);

            // Only a positive token id switches to the token icon; otherwise the icon keeps its
            // previous image.
            if (DataSource?.HermesHsiUserDataModel.OAuthTokenId > 0)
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
    /// This wraps the same Enabled flag as CanEditVersanddienstleister, so the two view-model flags
    /// bound to them cannot give different states.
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
        get => (IShippingServiceProviderModel) cbVersanddienstleister.SelectedItem;
        set
        {
            // Works because the combo's DataSource is this same list. IndexOf returns -1 for an
            // unknown provider, which leaves the combo with no selection.
            var index = DataSource!.PossibleShippingServiceProvider.IndexOf(value);
            cbVersanddienstleister.SelectedIndex = index;
        }
    }

    private AccountTypes ShipperAccountType
    {
        // Falls back to AccountTypes.Create when nothing is selected.
        get
        {
            if (cbAccountType.SelectedValue != null)
            {
                var selectedValue = (EnumValue?) cbAccountType.SelectedItem;
                if (selectedValue != null)
                {
                    return (AccountTypes) selectedValue.Value!;
                }
            }

            return AccountTypes.Create;
        }
        set
        {
            // Matches on EnumInstance. If the current type is not in the possible list, the first
            // entry is selected instead. For example, with the list [A, B] and value C, A is
            // shown.
            var targetValue = ((IEnumerable<EnumValue>) cbAccountType.DataSource!).FirstOrDefault(a => (AccountTypes) a.EnumInstance! == value);
            if (targetValue != null)
            {
                cbAccountType.SelectedItem = targetValue;
            }
            else
            {
                cbAccountType.SelectedIndex = 0;
            }
        }
    }


    public void InitializeLocalizations()
    {
        lblUsername.Text = ShippingResources.ShipperManagement_HermesHsiGeneralDataControl_lblUsername_Text;
        lblName.Text = ShippingResources.ShipperManagement_GeneralDataControl_lblName_Text;
        lblProvider.Text = ShippingResources.ShipperManagement_GeneralDataControl_lblProvider_Text;
        lblAccountType.Text = ShippingResources.ShipperManagement_GeneralDataControl_lblAccountType_Text;
    }

    /// <summary>
    /// Only the user name is checked; SetError shows the message next to tbUsername and returns
    /// whether it passed, so the result equals that single check.
    /// </summary>
    public override bool ValidateVm()
    {
        var ok = new List<bool>
        {
            SetError(tbUsername, DataSource!.ValidateProperty(() => DataSource.UserName))
        };
        return ok.All(a => a);
    }

    private void RebuildAccountTypeListing(List<EnumValue> possibleAccountTypes, AccountTypes currentSelectedValue)
    {
        // A new BindingList around the model's list, so the combo reflects that list's items.
        cbAccountType.DataSource = new BindingList<EnumValue>(possibleAccountTypes);
        ShipperAccountType = currentSelectedValue;
    }

    private void SetUsernameAndPasswordLabelText(AccountTypes accountType)
    {
        // Overrides the label text set in InitializeLocalizations with the HermesHSI-specific
        // wording, whatever account type is passed.
        lblUsername.Text = ShippingResources.ShipperManagement_GeneralDataControl_lblUsername_HermesHSI_Text;
    }

    private void InitializeBindings()
    {
        // Each call pairs a view-model property with the wrapper property on this control that
        // reads or writes the given control.
        _binder.Bind(() => DataSource!.DisplayName, () => Configname, tbConfigname);
        _binder.Bind(() => DataSource!.CanEditConfigname, () => CanEditConfigName, tbConfigname);
        _binder.Bind(() => DataSource!.UserName, () => UserName, tbUsername);
        _binder.Bind(() => DataSource!.CanEditUsername, () => CanEditUserName, tbUsername);
        _binder.Bind(() => DataSource!.ShippingServiceProviderType, () => ConfigurationType, cbVersanddienstleister);
        _binder.Bind(() => DataSource!.CanEditVersanddienstleister, () => CanEditVersanddienstleister, cbVersanddienstleister);
        _binder.Bind(() => DataSource!.ShipperAccountType, () => ShipperAccountType, cbAccountType);
        _binder.Bind(() => DataSource!.CanEditAccountType, () => CanEditShipperAccountType, cbAccountType);
        _binder.Bind(() => DataSource!.CanEditShippingProvider, () => CanEditShippingProvider, cbVersanddienstleister);
    }

    private void InitializeComboboxBindings(ShipperAccountViewModel value)
    {
        // Temporary full list of account types so the account-type binding has items.
        // RebuildAccountTypeListing narrows it afterwards.
        cbAccountType.DataSource = new BindingList<EnumValue>(EnumReader.GetValues<cylatroShipperaccountBase.AccountType>());

        cbVersanddienstleister.DataSource = value.PossibleShippingServiceProvider;
        cbVersanddienstleister.DisplayMember = "Name";
        // ValueMember and DisplayMember are property names on the provider items, read by
        // reflection.
        cbVersanddienstleister.ValueMember = "kShippingServiceProvider";
    }

    private void cbConfigType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Forwards user selection changes to the base-class notification.
        OnVersanddienstleisterChanged();
    }

    private void cbAccountType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Forwards account-type selection changes to the base-class notification.
        OnShipperAccountTypeChanged();
    }

    private async void BtnLoginOnClick(object sender, EventArgs e)
    {
        // Hides the icon while the request runs, so an old result isn't shown during login.
        statusIcon.Visible = false;
        statusIcon.Image = null;

        var model = DataSource!.HermesHsiUserDataModel;
        // Prepares the user-data model with the account's test flag before authorizing.
        model.Configure(DataSource.TestAccount);

        // ConfigureAwait(true) resumes on the UI thread, which the following PictureBox updates
        // require.
        var success = await model.TryAuthorizeOAuthAsync().ConfigureAwait(true);
        statusIcon.Image = success ? _successbmp : _failedbmp;

        statusIcon.Visible = true;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components owns the tooltip created in InitializeComponent.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        if (disposing)
        {
            // The image is detached before the bitmaps are disposed, so the PictureBox never keeps
            // a reference to a disposed bitmap.
            statusIcon.Image = null;
            _successbmp?.Dispose();
            _failedbmp?.Dispose();
            _tokenExistsbmp?.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.statusIcon = new System.Windows.Forms.PictureBox();
            this.tblGeneralData = new System.Windows.Forms.TableLayoutPanel();
            this.cbAccountType = new System.Windows.Forms.ComboBox();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.tlpUsername = new System.Windows.Forms.TableLayoutPanel();
            this.imgUsername = new System.Windows.Forms.PictureBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.tbConfigname = new System.Windows.Forms.TextBox();
            this.cbVersanddienstleister = new System.Windows.Forms.ComboBox();
            this.lblProvider = new System.Windows.Forms.Label();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.btnLogin = new System.Windows.Forms.Button();
            this.ttMandantData = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusIcon)).BeginInit();
            this.tblGeneralData.SuspendLayout();
            this.tlpUsername.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgUsername)).BeginInit();
            this.SuspendLayout();
            // 
            // statusIcon
            // 
            this.statusIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.statusIcon.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusIcon.Location = new System.Drawing.Point(142, 133);
            this.statusIcon.Margin = new System.Windows.Forms.Padding(4);
            this.statusIcon.Name = "statusIcon";
            this.statusIcon.Size = new System.Drawing.Size(21, 32);
            this.statusIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.statusIcon.TabIndex = 11;
            this.statusIcon.TabStop = false;
            // 
            // tblGeneralData
            // 
            this.tblGeneralData.ColumnCount = 2;
            this.tblGeneralData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 167F));
            this.tblGeneralData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneralData.Controls.Add(this.cbAccountType, 1, 3);
            this.tblGeneralData.Controls.Add(this.tbUsername, 1, 2);
            this.tblGeneralData.Controls.Add(this.tlpUsername, 0, 2);
            this.tblGeneralData.Controls.Add(this.lblName, 0, 0);
            this.tblGeneralData.Controls.Add(this.tbConfigname, 1, 0);
            this.tblGeneralData.Controls.Add(this.cbVersanddienstleister, 1, 1);
            this.tblGeneralData.Controls.Add(this.lblProvider, 0, 1);
            this.tblGeneralData.Controls.Add(this.lblAccountType, 0, 3);
            this.tblGeneralData.Controls.Add(this.btnLogin, 1, 4);
            this.tblGeneralData.Controls.Add(this.statusIcon, 0, 4);
            this.tblGeneralData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblGeneralData.Location = new System.Drawing.Point(0, 0);
            this.tblGeneralData.Margin = new System.Windows.Forms.Padding(0);
            this.tblGeneralData.MinimumSize = new System.Drawing.Size(337, 166);
            this.tblGeneralData.Name = "tblGeneralData";
            this.tblGeneralData.RowCount = 6;
            this.tblGeneralData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblGeneralData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblGeneralData.Size = new System.Drawing.Size(471, 166);
            this.tblGeneralData.TabIndex = 0;
            // 
            // cbAccountType
            // 
            this.cbAccountType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccountType.FormattingEnabled = true;
            this.cbAccountType.Location = new System.Drawing.Point(171, 101);
            this.cbAccountType.Margin = new System.Windows.Forms.Padding(4);
            this.cbAccountType.Name = "cbAccountType";
            this.cbAccountType.Size = new System.Drawing.Size(296, 24);
            this.cbAccountType.TabIndex = 4;
            this.cbAccountType.SelectedIndexChanged += new System.EventHandler(this.cbAccountType_SelectedIndexChanged);
            // 
            // tbUsername
            // 
            this.tbUsername.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbUsername.Location = new System.Drawing.Point(171, 66);
            this.tbUsername.Margin = new System.Windows.Forms.Padding(4);
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(296, 22);
            this.tbUsername.TabIndex = 3;
            // 
            // tlpUsername
            // 
            this.tlpUsername.ColumnCount = 2;
            this.tlpUsername.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUsername.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpUsername.Controls.Add(this.imgUsername, 1, 0);
            this.tlpUsername.Controls.Add(this.lblUsername, 0, 0);
            this.tlpUsername.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpUsername.Location = new System.Drawing.Point(0, 66);
            this.tlpUsername.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tlpUsername.Name = "tlpUsername";
            this.tlpUsername.RowCount = 1;
            this.tlpUsername.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpUsername.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpUsername.Size = new System.Drawing.Size(167, 31);
            this.tlpUsername.TabIndex = 5;
            // 
            // imgUsername
            // 
            this.imgUsername.Dock = System.Windows.Forms.DockStyle.Right;
            this.imgUsername.Image = global::melveFen.Properties.Resources.info;
            this.imgUsername.Location = new System.Drawing.Point(139, 4);
            this.imgUsername.Margin = new System.Windows.Forms.Padding(4);
            this.imgUsername.Name = "imgUsername";
            this.imgUsername.Size = new System.Drawing.Size(24, 23);
            this.imgUsername.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgUsername.TabIndex = 0;
            this.imgUsername.TabStop = false;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblUsername.Location = new System.Drawing.Point(35, 0);
            this.lblUsername.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(96, 31);
            this.lblUsername.TabIndex = 1;
            this.lblUsername.Text = "Benutzername:";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Location = new System.Drawing.Point(4, 0);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(159, 30);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbConfigname
            // 
            this.tbConfigname.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbConfigname.Location = new System.Drawing.Point(171, 4);
            this.tbConfigname.Margin = new System.Windows.Forms.Padding(4);
            this.tbConfigname.Name = "tbConfigname";
            this.tbConfigname.Size = new System.Drawing.Size(296, 22);
            this.tbConfigname.TabIndex = 1;
            // 
            // cbVersanddienstleister
            // 
            this.cbVersanddienstleister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbVersanddienstleister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVersanddienstleister.FormattingEnabled = true;
            this.cbVersanddienstleister.Location = new System.Drawing.Point(171, 34);
            this.cbVersanddienstleister.Margin = new System.Windows.Forms.Padding(4);
            this.cbVersanddienstleister.Name = "cbVersanddienstleister";
            this.cbVersanddienstleister.Size = new System.Drawing.Size(296, 24);
            this.cbVersanddienstleister.TabIndex = 2;
            this.cbVersanddienstleister.SelectedIndexChanged += new System.EventHandler(this.cbConfigType_SelectedIndexChanged);
            // 
            // lblProvider
            // 
            this.lblProvider.AutoSize = true;
            this.lblProvider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProvider.Location = new System.Drawing.Point(4, 30);
            this.lblProvider.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Size = new System.Drawing.Size(159, 32);
            this.lblProvider.TabIndex = 7;
            this.lblProvider.Text = "Versandschnittstelle:";
            this.lblProvider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAccountType
            // 
            this.lblAccountType.AutoSize = true;
            this.lblAccountType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAccountType.Location = new System.Drawing.Point(4, 97);
            this.lblAccountType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.Size = new System.Drawing.Size(159, 32);
            this.lblAccountType.TabIndex = 9;
            this.lblAccountType.Text = "Genutzt für:";
            this.lblAccountType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnLogin
            // 
            this.btnLogin.AutoSize = true;
            this.btnLogin.Location = new System.Drawing.Point(171, 133);
            this.btnLogin.Margin = new System.Windows.Forms.Padding(4);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(167, 32);
            this.btnLogin.TabIndex = 10;
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new System.EventHandler(this.BtnLoginOnClick);
            // 
            // HermesHsiGeneralDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblGeneralData);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HermesHsiGeneralDataControl";
            this.Size = new System.Drawing.Size(471, 166);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusIcon)).EndInit();
            this.tblGeneralData.ResumeLayout(false);
            this.tblGeneralData.PerformLayout();
            this.tlpUsername.ResumeLayout(false);
            this.tlpUsername.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgUsername)).EndInit();
            this.ResumeLayout(false);
    }
    #endregion
}
