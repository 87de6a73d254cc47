/*
 * A Windows Forms dialog for entering bank access data: bank name, account description, credit
 * card number or IBAN and BIC, and user id and password. The binder links these text boxes to an
 * Xs2aViewModel. Two radio buttons choose between a checking account and a credit card. The choice
 * is written to the view model's AccountType and decides which input rows are visible. IBAN and
 * BIC text is checked when the form is first shown and whenever the view model reports that Iban
 * or Bic is about to change, and the result is shown through the form's error provider. The
 * footer's OK button is bound to an action that callers reach through ActionTestLogin.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.XS2A.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.XS2A;

internal class Xs2aAccountForm : BaseForm, IForm<Xs2aAccountForm, Xs2aViewModel>, IUserControl<Xs2aAccountForm, Xs2aViewModel>, IUserControlBase, IViewFor<Xs2aViewModel>
{
    /// <summary>
    /// Action bound to the footer OK button in InitAssignment. ActionTestLogin exposes it only as
    /// ISimpleAction.
    /// </summary>
    private readonly SimpleAction actionTestLogin = new SimpleAction();

    /// <summary>
    /// InitializeComponent must run first, because InitAssignment reads the footer control that it
    /// creates.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Xs2aAccountForm ()
    {
        InitializeComponent();
        InitAssignment();
    }

    public ISimpleAction ActionTestLogin
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return actionTestLogin; }
    }

    /// <summary>
    /// Kept out of the designer's property grid and out of generated designer code, so the designer
    /// never writes a view model into InitializeComponent.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Xs2aViewModel DataSource
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return this.GetDataSource(); }
        // The setter moves the PropertyChanging subscription from the old view model to the new
        // one. The old model then no longer calls into this form, and assigning the same model
        // twice does not add a second handler. A null value on either side is skipped.
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if ( DataSource != null )
            {
                DataSource.PropertyChanging -= DataSourceOnPropertyChanging;
            }

            this.SetDataSource( value );

            if ( DataSource != null )
            {
                DataSource.PropertyChanging += DataSourceOnPropertyChanging;
            }
        }
    }

    /// <summary>
    /// Reaches the error provider through the IUserControlBase view of this form. CheckIban and
    /// CheckBic use it to show or clear their messages.
    /// </summary>
    private ErrorProvider ErrorProvider
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return ( (IUserControlBase)this ).ErrorProvider; }
    }

    /// <summary>
    /// Looks up the OK item among the footer buttons loaded from resources and binds it to
    /// actionTestLogin, then hands the footer to this form.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitAssignment ()
    {
        var footerOkButton = cylatroDialogFooter.getButton( cylatroFooterType.OK );
        actionTestLogin.Bind( footerOkButton );

        cylatroDialogFooter.AssignToForm( this );
    }

    /// <summary>
    /// Two-way links between view model properties and text boxes. The credit card number stays
    /// bound while its box is hidden, and so do IBAN and BIC, so switching the account type does
    /// not drop the values already entered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void InitializeBinding ()
    {
        this.GetBinder()
            .Bind( dataSource => dataSource.AccountName, tbxBank )
            .Bind( dataSource => dataSource.AccountDescription, tbxKontofuehrung )
            .Bind( dataSource => dataSource.CreditCardNumber, tbxCreditcardnumber )
            .Bind( dataSource => dataSource.Bic, tbxKonto_BIC )
            .Bind( dataSource => dataSource.Iban, tbxKonto_IBAN )
            .Bind( dataSource => dataSource.UserId, tbxUser )
            .Bind( dataSource => dataSource.Password, tbxPassword );
    }

    /// <summary>
    /// CheckedChanged fires for both the button being checked and the one being unchecked. The
    /// Checked test makes only the newly checked button act, so each switch updates the controls
    /// once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnTypeOfAccountChanged ( object? sender, EventArgs e )
    {
        if ( rbKontoart_Giro.Checked )
        {
            UpdateTypeOfAccountControls( Xs2aKontotyp.Girokonto );
        }
    }

    /// <summary>
    /// Counterpart for the credit card button. It runs when Shown sets rbKontoart_CC.Checked, and
    /// when the user picks that option.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnTypeOfCCAccountChanged ( object? sender, EventArgs e )
    {
        if ( rbKontoart_CC.Checked )
        {
            UpdateTypeOfAccountControls( Xs2aKontotyp.Kreditkarte );
        }
    }

    /// <summary>
    /// Runs once the form is shown, by which time DataSource must be set, because it is read
    /// without a null check. The designer host is skipped, since it has no view model.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ShownHandler ( object? sender, EventArgs e )
    {
        if ( DesignMode )
        {
            return;
        }

        // Giro is already checked from InitializeComponent, so checking CC is the only change that
        // raises CheckedChanged. That event routes through OnTypeOfCCAccountChanged to
        // UpdateTypeOfAccountControls. IBAN and BIC are not checked on this path because their
        // rows will be hidden.
        if ( DataSource.AccountType == Xs2aKontotyp.Kreditkarte )
        {
            rbKontoart_CC.Checked = true;
        }
        else
        {
            // Setting Giro again would raise no event, so the control state is applied directly.
            // The existing IBAN and BIC text is then validated, so any error icon shows from the
            // start.
            UpdateTypeOfAccountControls( Xs2aKontotyp.Girokonto );
            CheckIban();
            CheckBic();
        }
    }

    /// <summary>
    /// Writes the chosen type back to the view model and toggles the rows in the account grid. Row
    /// 0 (credit card) and rows 1 and 2 (the IBAN and BIC boxes with their labels) are mutually
    /// exclusive. The user and password rows stay visible. For Kreditkarte, isCreditcard is true
    /// and showAccount is false: the credit card label and box appear, and the four IBAN/BIC
    /// controls and lb_CheckingAccount are hidden.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateTypeOfAccountControls ( Xs2aKontotyp xs2aKontotyp )
    {
        DataSource.AccountType = xs2aKontotyp;

        var isCreditcard = xs2aKontotyp == Xs2aKontotyp.Kreditkarte;
        var showAccount = !isCreditcard;

        // Suspending layout batches the visibility changes into one relayout of the table panels,
        // instead of one per control.
        SuspendLayout();
        lb_CheckingAccount.Visible = showAccount;
        lb_CreditCard.Visible      = isCreditcard;
        tbxCreditcardnumber.Visible = isCreditcard;

        lb_bank_Konto.Visible = showAccount;
        tbxKonto_IBAN.Visible = showAccount;
        lb_Iban.Visible       = showAccount;
        tbxKonto_BIC.Visible  = showAccount;
        ResumeLayout();
    }

    /// <summary>
    /// Subscribed by the DataSource setter. Only Iban and Bic trigger a check; every other property
    /// name falls through the switch unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DataSourceOnPropertyChanging ( object? sender, System.ComponentModel.PropertyChangingEventArgs e )
    {
        switch ( e.PropertyName )
        {
            case nameof( Xs2aViewModel.Iban ):
                CheckIban();
                break;
            case nameof( Xs2aViewModel.Bic ):
                CheckBic();
                break;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CheckIban ()
    {
        if ( string.IsNullOrWhiteSpace( tbxKonto_IBAN.Text ) || tbxKonto_IBAN.Text.TryParseIBAN( out _ ) )
        {
            // Setting an empty string removes any error icon that an earlier failed check left on
            // the control.
            ErrorProvider.SetError( tbxKonto_IBAN, string.Empty );
        }
        else
        {
            ErrorProvider.SetError( tbxKonto_IBAN, ZahlungResources.Xs2aAccountForm_CheckIban_ungültige_IBAN );
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CheckBic ()
    {
        if ( string.IsNullOrWhiteSpace( tbxKonto_BIC.Text ) || tbxKonto_BIC.Text.TryParseBIC( out _ ) )
        {
            ErrorProvider.SetError( tbxKonto_BIC, string.Empty );
        }
        else
        {
            ErrorProvider.SetError( tbxKonto_BIC, ZahlungResources.Xs2aAccountForm_CheckBic_ungültige_BIC );
        }
    }

    /// <summary>
    /// Explicit disposal releases the designer component container if one exists. The base form
    /// then releases the controls and its own resources.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose ( bool disposing )
    {
        if ( disposing && components != null )
        {
            components.Dispose();
        }

        base.Dispose( disposing );
    }

    /// <summary>
    /// Controls created in InitializeComponent. Each one's name is also the resource key passed to
    /// ApplyResources, which supplies its localized text, size and position.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private privaNix.cylatroDialogHeader cylatroDialogHeader;
    private privaNix.cylatroDialogFooter cylatroDialogFooter;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAccount;
    private System.Windows.Forms.Label lb_Iban;
    private System.Windows.Forms.Label lb_bank_Konto;
    private System.Windows.Forms.Label lbKontofuehrung;
    private System.Windows.Forms.TextBox tbxKontofuehrung;
    private System.Windows.Forms.TextBox tbxKonto_BIC;
    private System.Windows.Forms.TextBox tbxKonto_IBAN;
    private System.Windows.Forms.Label lbPassword;
    private System.Windows.Forms.TextBox tbxPassword;
    private System.Windows.Forms.Label lbUser;
    private System.Windows.Forms.TextBox tbxUser;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
    private System.Windows.Forms.GroupBox gbBank;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBank;
    private System.Windows.Forms.Label lbBank;
    private System.Windows.Forms.TextBox tbxBank;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelKontoart;
    private System.Windows.Forms.Label lbKontoart;
    private System.Windows.Forms.RadioButton rbKontoart_Giro;
    private System.Windows.Forms.RadioButton rbKontoart_CC;
    private System.Windows.Forms.GroupBox gbAccount;
    private System.Windows.Forms.TextBox tbxCreditcardnumber;
    private System.Windows.Forms.Label lb_CreditCard;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelKontoart;
    private System.Windows.Forms.Label lb_CheckingAccount;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent ()
    {
        // The resource manager reads this form's localized resources, keyed by control name.
        var resources = new System.ComponentModel.ComponentResourceManager( typeof( Xs2aAccountForm ) );
        cylatroDialogHeader = new privaNix.cylatroDialogHeader();
        cylatroDialogFooter = new privaNix.cylatroDialogFooter();
        tableLayoutPanelAccount = new System.Windows.Forms.TableLayoutPanel();
        tbxCreditcardnumber = new System.Windows.Forms.TextBox();
        lb_CreditCard = new System.Windows.Forms.Label();
        lbUser = new System.Windows.Forms.Label();
        lb_Iban = new System.Windows.Forms.Label();
        lb_bank_Konto = new System.Windows.Forms.Label();
        tbxKonto_BIC = new System.Windows.Forms.TextBox();
        tbxKonto_IBAN = new System.Windows.Forms.TextBox();
        lbPassword = new System.Windows.Forms.Label();
        tbxPassword = new System.Windows.Forms.TextBox();
        tbxUser = new System.Windows.Forms.TextBox();
        lbKontofuehrung = new System.Windows.Forms.Label();
        tbxKontofuehrung = new System.Windows.Forms.TextBox();
        gbBank = new System.Windows.Forms.GroupBox();
        tableLayoutPanelBank = new System.Windows.Forms.TableLayoutPanel();
        lbBank = new System.Windows.Forms.Label();
        tbxBank = new System.Windows.Forms.TextBox();
        tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
        gbAccount = new System.Windows.Forms.GroupBox();
        tableLayoutPanelKontoart = new System.Windows.Forms.TableLayoutPanel();
        flowLayoutPanelKontoart = new System.Windows.Forms.FlowLayoutPanel();
        lbKontoart = new System.Windows.Forms.Label();
        rbKontoart_Giro = new System.Windows.Forms.RadioButton();
        rbKontoart_CC = new System.Windows.Forms.RadioButton();
        lb_CheckingAccount = new System.Windows.Forms.Label();
        tableLayoutPanelAccount.SuspendLayout();
        gbBank.SuspendLayout();
        tableLayoutPanelBank.SuspendLayout();
        tableLayoutPanelMain.SuspendLayout();
        gbAccount.SuspendLayout();
        tableLayoutPanelKontoart.SuspendLayout();
        flowLayoutPanelKontoart.SuspendLayout();
        // Layout is suspended on every container before any control is configured, and resumed
        // only at the end, so the form is laid out once.
        SuspendLayout();
        // 
        // cylatroDialogHeader
        // 
        cylatroDialogHeader.Description = "Account access";
        resources.ApplyResources( cylatroDialogHeader, "cylatroDialogHeader" );
        cylatroDialogHeader.HelpText = "Help";
        cylatroDialogHeader.HelpUrl = null;
        cylatroDialogHeader.Name = "cylatroDialogHeader";
        // 
        // cylatroDialogFooter
        // 
        cylatroDialogFooter.BackColor = System.Drawing.SystemColors.Control;
        // The three footer items are deserialized from resources. InitAssignment later selects the
        // OK item from among them.
        cylatroDialogFooter.Buttons.Add( (privaNix.cylatroFooterItem)resources.GetObject( "cylatroDialogFooter.Buttons" ) );
        cylatroDialogFooter.Buttons.Add( (privaNix.cylatroFooterItem)resources.GetObject( "cylatroDialogFooter.Buttons1" ) );
        cylatroDialogFooter.Buttons.Add( (privaNix.cylatroFooterItem)resources.GetObject( "cylatroDialogFooter.Buttons2" ) );
        resources.ApplyResources( cylatroDialogFooter, "cylatroDialogFooter" );
        cylatroDialogFooter.Name = "cylatroDialogFooter";
        // 
        // tableLayoutPanelAccount
        // 
        resources.ApplyResources( tableLayoutPanelAccount, "tableLayoutPanelAccount" );
        // Grid layout: column 0 holds labels and column 1 holds inputs. Row 0 is the credit card,
        // rows 1 and 2 are the IBAN and BIC boxes, row 3 is the user and row 4 is the password.
        // UpdateTypeOfAccountControls shows or hides rows 0 to 2 as a group.
        tableLayoutPanelAccount.Controls.Add( tbxCreditcardnumber, 1, 0 );
        tableLayoutPanelAccount.Controls.Add( lb_CreditCard, 0, 0 );
        tableLayoutPanelAccount.Controls.Add( lbUser, 0, 3 );
        tableLayoutPanelAccount.Controls.Add( lb_Iban, 0, 2 );
        tableLayoutPanelAccount.Controls.Add( lb_bank_Konto, 0, 1 );
        tableLayoutPanelAccount.Controls.Add( tbxKonto_BIC, 1, 2 );
        tableLayoutPanelAccount.Controls.Add( tbxKonto_IBAN, 1, 1 );
        tableLayoutPanelAccount.Controls.Add( lbPassword, 0, 4 );
        tableLayoutPanelAccount.Controls.Add( tbxPassword, 1, 4 );
        tableLayoutPanelAccount.Controls.Add( tbxUser, 1, 3 );
        tableLayoutPanelAccount.Name = "tableLayoutPanelAccount";
        // 
        // tbxCreditcardnumber
        // 
        resources.ApplyResources( tbxCreditcardnumber, "tbxCreditcardnumber" );
        tbxCreditcardnumber.Name = "tbxCreditcardnumber";
        // 
        // lb_CreditCard
        // 
        lb_CreditCard.AutoEllipsis = true;
        resources.ApplyResources( lb_CreditCard, "lb_CreditCard" );
        lb_CreditCard.Name = "lb_CreditCard";
        // 
        // lbUser
        // 
        resources.ApplyResources( lbUser, "lbUser" );
        lbUser.Name = "lbUser";
        // 
        // lb_Iban
        // 
        resources.ApplyResources( lb_Iban, "lb_Iban" );
        lb_Iban.Name = "lb_Iban";
        // 
        // lb_bank_Konto
        // 
        resources.ApplyResources( lb_bank_Konto, "lb_bank_Konto" );
        lb_bank_Konto.Name = "lb_bank_Konto";
        // 
        // tbxKonto_BIC
        // 
        resources.ApplyResources( tbxKonto_BIC, "tbxKonto_BIC" );
        tbxKonto_BIC.Name = "tbxKonto_BIC";
        // 
        // tbxKonto_IBAN
        // 
        resources.ApplyResources( tbxKonto_IBAN, "tbxKonto_IBAN" );
        tbxKonto_IBAN.Name = "tbxKonto_IBAN";
        // 
        // lbPassword
        // 
        resources.ApplyResources( lbPassword, "lbPassword" );
        lbPassword.Name = "lbPassword";
        // 
        // tbxPassword
        // 
        resources.ApplyResources( tbxPassword, "tbxPassword" );
        tbxPassword.Name = "tbxPassword";
        // When UseSystemPasswordChar is true, WinForms uses the system mask character and ignores
        // PasswordChar.
        tbxPassword.PasswordChar = '*';
        tbxPassword.UseSystemPasswordChar = true;
        // 
        // tbxUser
        // 
        resources.ApplyResources( tbxUser, "tbxUser" );
        tbxUser.Name = "tbxUser";
        // 
        // lbKontofuehrung
        // 
        resources.ApplyResources( lbKontofuehrung, "lbKontofuehrung" );
        lbKontofuehrung.Name = "lbKontofuehrung";
        // 
        // tbxKontofuehrung
        // 
        resources.ApplyResources( tbxKontofuehrung, "tbxKontofuehrung" );
        tbxKontofuehrung.Name = "tbxKontofuehrung";
        // 
        // gbBank
        // 
        resources.ApplyResources( gbBank, "gbBank" );
        gbBank.Controls.Add( tableLayoutPanelBank );
        gbBank.Name = "gbBank";
        gbBank.TabStop = false;
        // 
        // tableLayoutPanelBank
        // 
        resources.ApplyResources( tableLayoutPanelBank, "tableLayoutPanelBank" );
        tableLayoutPanelBank.Controls.Add( lbBank, 0, 0 );
        tableLayoutPanelBank.Controls.Add( tbxBank, 1, 0 );
        tableLayoutPanelBank.Controls.Add( lbKontofuehrung, 0, 1 );
        tableLayoutPanelBank.Controls.Add( tbxKontofuehrung, 1, 1 );
        tableLayoutPanelBank.Name = "tableLayoutPanelBank";
        // 
        // lbBank
        // 
        resources.ApplyResources( lbBank, "lbBank" );
        lbBank.Name = "lbBank";
        // 
        // tbxBank
        // 
        resources.ApplyResources( tbxBank, "tbxBank" );
        tbxBank.Name = "tbxBank";
        // 
        // tableLayoutPanelMain
        // 
        resources.ApplyResources( tableLayoutPanelMain, "tableLayoutPanelMain" );
        // The main layout stacks three rows: the bank group, then the account type selector, then
        // the account group.
        tableLayoutPanelMain.Controls.Add( gbBank, 0, 0 );
        tableLayoutPanelMain.Controls.Add( gbAccount, 0, 2 );
        tableLayoutPanelMain.Controls.Add( tableLayoutPanelKontoart, 0, 1 );
        tableLayoutPanelMain.Name = "tableLayoutPanelMain";
        // 
        // gbAccount
        // 
        resources.ApplyResources( gbAccount, "gbAccount" );
        gbAccount.Controls.Add( tableLayoutPanelAccount );
        gbAccount.Name = "gbAccount";
        gbAccount.TabStop = false;
        // 
        // tableLayoutPanelKontoart
        // 
        resources.ApplyResources( tableLayoutPanelKontoart, "tableLayoutPanelKontoart" );
        tableLayoutPanelKontoart.Controls.Add( flowLayoutPanelKontoart, 0, 0 );
        tableLayoutPanelKontoart.Controls.Add( lb_CheckingAccount, 0, 1 );
        tableLayoutPanelKontoart.Name = "tableLayoutPanelKontoart";
        // 
        // flowLayoutPanelKontoart
        // 
        resources.ApplyResources( flowLayoutPanelKontoart, "flowLayoutPanelKontoart" );
        flowLayoutPanelKontoart.Controls.Add( lbKontoart );
        flowLayoutPanelKontoart.Controls.Add( rbKontoart_Giro );
        flowLayoutPanelKontoart.Controls.Add( rbKontoart_CC );
        flowLayoutPanelKontoart.Name = "flowLayoutPanelKontoart";
        // 
        // lbKontoart
        // 
        resources.ApplyResources( lbKontoart, "lbKontoart" );
        lbKontoart.Name = "lbKontoart";
        // 
        // rbKontoart_Giro
        // 
        resources.ApplyResources( rbKontoart_Giro, "rbKontoart_Giro" );
        // Checking account is the default. Checked is set before the CheckedChanged handler is
        // attached, so construction raises no event. Otherwise the handler would reach
        // UpdateTypeOfAccountControls and write to DataSource before any view model is assigned.
        rbKontoart_Giro.Checked = true;
        rbKontoart_Giro.Name = "rbKontoart_Giro";
        rbKontoart_Giro.TabStop = true;
        rbKontoart_Giro.UseVisualStyleBackColor = true;
        rbKontoart_Giro.CheckedChanged += OnTypeOfAccountChanged;
        // 
        // rbKontoart_CC
        // 
        resources.ApplyResources( rbKontoart_CC, "rbKontoart_CC" );
        rbKontoart_CC.Name = "rbKontoart_CC";
        rbKontoart_CC.UseVisualStyleBackColor = true;
        // Neither radio button handler runs during construction. Both first take effect through
        // ShownHandler or a user click.
        rbKontoart_CC.CheckedChanged += OnTypeOfCCAccountChanged;
        // 
        // lb_CheckingAccount
        // 
        lb_CheckingAccount.AutoEllipsis = true;
        resources.ApplyResources( lb_CheckingAccount, "lb_CheckingAccount" );
        lb_CheckingAccount.Name = "lb_CheckingAccount";
        // 
        // Xs2aAccountForm
        // 
        resources.ApplyResources( this, "$this" );
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add( tableLayoutPanelMain );
        Controls.Add( cylatroDialogFooter );
        Controls.Add( cylatroDialogHeader );
        Name = "Xs2aAccountForm";
        // Type synchronization and the first validation are deferred to Shown, because the view
        // model is normally assigned after the constructor returns.
        Shown += ShownHandler;
        // Each container resumes without an immediate layout, then performs one explicit pass, so
        // the whole form settles after all properties are applied.
        tableLayoutPanelAccount.ResumeLayout( false );
        tableLayoutPanelAccount.PerformLayout();
        gbBank.ResumeLayout( false );
        gbBank.PerformLayout();
        tableLayoutPanelBank.ResumeLayout( false );
        tableLayoutPanelBank.PerformLayout();
        tableLayoutPanelMain.ResumeLayout( false );
        tableLayoutPanelMain.PerformLayout();
        gbAccount.ResumeLayout( false );
        gbAccount.PerformLayout();
        tableLayoutPanelKontoart.ResumeLayout( false );
        tableLayoutPanelKontoart.PerformLayout();
        flowLayoutPanelKontoart.ResumeLayout( false );
        flowLayoutPanelKontoart.PerformLayout();
        ResumeLayout( false );
        PerformLayout();
    }
}
