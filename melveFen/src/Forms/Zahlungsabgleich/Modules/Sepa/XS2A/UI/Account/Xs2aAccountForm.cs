/*
 * An edit dialog whose fields are bound to an Xs2aAccountDataSource. The account-type radio
 * buttons go through SetAccountType, which stores the type and shows either the card-number field
 * or the IBAN, BIC and holder fields. IBAN and BIC are checked when the form is shown, and again
 * whenever the data source announces a change to them. The store-credentials checkbox shows a
 * notice when it is checked and asks for confirmation when it is cleared, and _locked stops
 * programmatic changes from re-running that handler.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.WPF.DialogHeader;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using Galvira.Sepa;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.XS2A.UI.Account;

internal partial class Xs2aAccountForm : ZaBaseForm, IForm<Xs2aAccountForm, Xs2aAccountDataSource>, ILocalizable
{
    readonly SimpleAction _actionTestLogin = new SimpleAction();

    /// <summary>
    /// InitializeComponent must run first, since the later steps use the designer's controls.
    /// Localization runs after the footer setup because it renames the Save button that
    /// InitializeFooterButtons adds.
    /// </summary>
    public Xs2aAccountForm()
    {
        InitializeComponent();
        InitializeFooterButtons();
        InitializeButtons();
        InitializeLocalizations();
    }

    public ISimpleAction ActionTestLogin => _actionTestLogin;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Xs2aAccountDataSource DataSource
    {
        get => this.GetDataSource();

        // The handler is detached from the old data source before the swap, so the old source no
        // longer triggers IBAN/BIC checks. The null-conditionals cover a null value on either
        // side.
        set
        {
            DataSource?.PropertyChanging -= DataSourceOnPropertyChanging;
            this.SetDataSource(value);
            DataSource?.PropertyChanging += DataSourceOnPropertyChanging;
        }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Title
    {
        get => Text;
        set => Text = value;
    }

    /// <summary>
    /// The setter updates the enabled state even when the checkbox already matches, so a bound
    /// value still sets up the password box. A real change is made under _locked, so
    /// cbStoreCredentials_CheckedChanged returns without showing a dialog.
    /// </summary>
    bool StoreCredentialsInTresor
    {
        get => cbStoreCredentials.Checked;

        set
        {
            lblSecretkey.Enabled = value;
            tbPassword.Enabled = value && DataSource.HasSecureVaultAccess;

            if (value == cbStoreCredentials.Checked)
            {
                return;
            }

            _locked = true;
            try
            {
                cbStoreCredentials.Checked = value;
            }
            finally
            {
                _locked = false;
            }
        }
    }

    ErrorProvider ErrorProvider => ((IUserControlBase)this).ErrorProvider;

    void InitializeButtons()
    {
        _actionTestLogin.Bind(btnTestAccount);
    }

    /// <summary>
    /// This needs DataSource to be set, since it reads HasSecureVaultAccess. The last binding
    /// targets this form's StoreCredentialsInTresor property rather than the checkbox, so the
    /// setter's enable logic runs. Without vault access, rbCreditCard is disabled but
    /// rbCurrentAccount stays usable.
    /// </summary>
    protected override void InitializeBinding()
    {
        this.GetBinder()
            .Bind(model => model.Title, tbAccountName)
            .Bind(model => model.Description, tbDescription)
            .Bind(model => model.CreditCardNumber, tbCreditCardNumber)
            .Bind(model => model.BIC, tbBic)
            .Bind(model => model.IBAN, tbIban)
            .Bind(model => model.UserId, tbUserId)
            .Bind(model => model.Password, tbPassword)
            .Bind(model => model.AccountHolder, tbAccountHolder)
            .Bind(ds => ds.StoreCredentialsInTresor, ctrl => ctrl.StoreCredentialsInTresor, cbStoreCredentials);

        cbStoreCredentials.Enabled = DataSource.HasSecureVaultAccess;
        tbUserId.Enabled = DataSource.HasSecureVaultAccess;
        tbCreditCardNumber.Enabled = DataSource.HasSecureVaultAccess;
        tbBic.Enabled = DataSource.HasSecureVaultAccess;
        tbIban.Enabled = DataSource.HasSecureVaultAccess;
        tbAccountHolder.Enabled = DataSource.HasSecureVaultAccess;
        rbCreditCard.Enabled = DataSource.HasSecureVaultAccess;
        lblSecureVaultAdmin.Visible = !DataSource.HasSecureVaultAccess;
    }

    /// <summary>
    /// CheckedChanged fires for both the newly checked button and the unchecked one, so only the
    /// checked one acts.
    /// </summary>
    void rbCurrentAccount_CheckedChanged(object sender, EventArgs e)
    {
        if (rbCurrentAccount.Checked)
        {
            SetAccountType(Xs2aKontotyp.Girokonto);
        }
    }

    void rbCreditCard_CheckedChanged(object sender, EventArgs e)
    {
        if (rbCreditCard.Checked)
        {
            SetAccountType(Xs2aKontotyp.Kreditkarte);
        }
    }

    /// <summary>
    /// In the card case, checking rbCreditCard raises its handler, which calls SetAccountType.
    /// rbCurrentAccount starts out checked, so no event fires in the other case, and the type is
    /// set directly. The IBAN and BIC already loaded are then validated.
    /// </summary>
    void Xs2aAccountForm_Shown(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        if (DataSource.AccountType == Xs2aKontotyp.Kreditkarte)
        {
            rbCreditCard.Checked = true;
        }
        else
        {
            SetAccountType(Xs2aKontotyp.Girokonto);
            CheckIban();
            CheckBic();
        }
    }

    /// <summary>
    /// Any type other than Kreditkarte is treated as the IBAN/BIC kind. Suspending layout makes the
    /// eight visibility changes relayout once.
    /// </summary>
    void SetAccountType(Xs2aKontotyp typ)
    {
        DataSource.AccountType = typ;
        var isCrdc = typ == Xs2aKontotyp.Kreditkarte;
        var isCACC = !isCrdc;
        SuspendLayout();
        lblAccountTypeHint.Visible = isCACC;

        lblCreditCardNumber.Visible = isCrdc;
        tbCreditCardNumber.Visible = isCrdc;
        lblIban.Visible = isCACC;
        tbIban.Visible = isCACC;
        lblBic.Visible = isCACC;
        tbBic.Visible = isCACC;
        lblAccountHolder.Visible = isCACC;
        tbAccountHolder.Visible = isCACC;
        ResumeLayout();
    }

    /// <summary>
    /// The checks read the text boxes, not the data source, so they judge the text being committed
    /// even though PropertyChanging comes before the change.
    /// </summary>
    void DataSourceOnPropertyChanging(object sender, PropertyChangingEventArgs e)
    {
        switch (e.PropertyName)
        {
            case "IBAN":
                CheckIban();
                break;
            case "BIC":
                CheckBic();
                break;
        }
    }

    void CheckIban()
    {
        // Blank input counts as valid. Clearing the field therefore sets an empty error, which
        // removes the error mark.
        var validIban = string.IsNullOrWhiteSpace(tbIban.Text) || tbIban.Text.TryParseIBAN(out _);
        var message = ZahlungResources.Xs2aAccountForm_CheckIban_ungültige_IBAN;
        ErrorProvider.SetError(tbIban, validIban ? string.Empty : message);
    }

    void CheckBic()
    {
        var validBic = string.IsNullOrWhiteSpace(tbBic.Text) || tbBic.Text.TryParseBIC(out _);
        var message = ZahlungResources.Xs2aAccountForm_CheckBic_ungültige_BIC;
        ErrorProvider.SetError(tbBic, validBic ? string.Empty : message);
    }

    /// <summary>
    /// Cleared and answered with anything but Yes, the box is re-checked through
    /// StoreCredentialsInTresor, whose _locked guard stops this handler from asking again.
    /// </summary>
    void cbStoreCredentials_CheckedChanged(object sender, EventArgs e)
    {
        if (_locked)
        {
            return;
        }

        if (cbStoreCredentials.Checked)
        {
            this.GetDependencyResolver()
                .GetInstance<IMessageWindowService>()
                .ShowMessage("Die Zugangsdaten werden verschlüsselt im Tresor hinterlegt. \r\n\r\n" +
                             "Damit andere CYLATRO-Wawi-Benutzer (z.B. der Worker) den Zahlungsabgleich nutzen können, müssen Sie in den Benutzereinstellungen\r\n" +
                             "die Berechtigungen für jeden Benutzer explizit freischalten.\r\n", "Zugangsdaten im Tresor hinterlegen", MessageBoxButton.OK,
                    MessageBoxIcon.Information, false);
            return;
        }

        var result = this.GetDependencyResolver()
            .GetInstance<IMessageWindowService>()
            .ShowMessage("Die Zugangsdaten werden aus dem Tresor entfernt. \r\n\r\nWenn die Zugangsdaten nicht im Tresor hinterlegt sind, " +
                         "ist kein automatischer Zahlungsabgleich möglich.\r\n\r\nMöchten Sie die Zugangsdaten wirklich aus dem Tresor entfernen?\r\n",
                "Zugangsdaten aus dem Tresor entfernen", MessageBoxButton.YesNo, MessageBoxIcon.Question, false);

        if (result != CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Yes)
        {
            StoreCredentialsInTresor = true;
        }
    }

    /// <summary>
    /// Clear drops any footer buttons defined in the designer, which leaves exactly Save and
    /// Cancel. The Save caption set here is replaced later in InitializeLocalizations.
    /// </summary>
    void InitializeFooterButtons()
    {
        cylatroDialogFooter1.Buttons.Clear();
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save, Name = "&Speichern" });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }

    [SuppressMessage("ReSharper", "LocalizableElement")]
    public void InitializeLocalizations()
    {
        Text = ZahlungResources.Xs2aAccountForm_Window_Title;
        cylatroDialogHeader1.Text = ZahlungResources.Xs2aAccountForm_Header_Text;
        cylatroDialogHeader1.Description = ZahlungResources.Xs2aAccountForm_Header_Description;
        cylatroDialogHeader1.HelpText = ZahlungResources.Xs2aAccountForm_Header_HelpText;
        cylatroDialogHeader1.HelpUrl = ZahlungResources.Xs2aAccountForm_Header_HelpUrl;
        cylatroDialogHeader1.IconImage = melveFen.Properties.Resources.jtlicon;
        lblSecureVaultAdmin.Text = ZahlungResources.ZahlungsverwaltungForms_Label_HasNoSecureVaultAccess;
        cylatroDialogFooter1.getButton(cylatroFooterType.Save).Text = ZahlungResources.Xs2aAccountForm_Footer_Button_Speichern;
    }
}
