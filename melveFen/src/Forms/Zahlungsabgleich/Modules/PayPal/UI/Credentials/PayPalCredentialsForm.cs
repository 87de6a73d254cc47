/*
 * WinForms dialog that asks for a PayPal password and is bound to a PayPalCredentialsDataSource.
 * InitializeBinding links the data source's TestMode, Password, Message and EnableSecureVault to
 * properties that drive the controls. It also ties the dashboard and secure-vault actions to their
 * buttons, and the controller subscribes to those actions' Run events. The footer offers only OK
 * and Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Forms.Binder;
using talteNor.Actions;
using melveFen.Forms.Zahlungsabgleich.Modules;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Properties;
using talteNor.Binding;
using privaNix.Dialog;
using privaNix;
using Action = System.Action;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Credentials
{
  public partial class PayPalCredentialsForm : ZaBaseForm, IForm<PayPalCredentialsForm, PayPalCredentialsDataSource>
  {
    private readonly talteNor.Actions.SimpleAction _openDashboard = new talteNor.Actions.SimpleAction();
    private readonly talteNor.Actions.SimpleAction _openSecureVault = new talteNor.Actions.SimpleAction();
    /// <summary>
    /// Backs TestMode; RefreshTexts reads it to pick the sandbox or the live prompt.
    /// </summary>
    private bool _testMode;

    public PayPalCredentialsForm()
    {
      InitializeComponent();
      this.InitializeFooterButtons();
    }

    #region Properties

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [System.ComponentModel.Browsable(false)]
    public virtual PayPalCredentialsDataSource DataSource
    {
      get => this.GetDataSource<PayPalCredentialsForm, PayPalCredentialsDataSource>();
      set => this.SetDataSource(value);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Message
    {
      get => lblError.Text;
      set => lblError.Text = value;
    }

    public talteNor.Actions.ISimpleAction OpenDashboard => _openDashboard;
    public talteNor.Actions.ISimpleAction OpenSecureVault => _openSecureVault;

    /// <summary>
    /// Bound to the data source, so clearing EnableSecureVault there disables the vault button.
    /// </summary>
    private bool EnableSecureVault
    {
      get => this.btnOpenSecureVault.Enabled;
      set => this.btnOpenSecureVault.Enabled = value;
    }

    /// <summary>
    /// Setting this through the binding rewrites the info label at once.
    /// </summary>
    private bool TestMode
    {
      get => this._testMode;
      set
      {
        this._testMode = value;
        this.RefreshTexts();
      }
    }

    /// <summary>
    /// Trimmed on read and on write; a null value from the data source shows as an empty text box.
    /// </summary>
    string Password
    {
      get => this.tbPassword.Text.Trim();
      set
      {
        this.tbPassword.Text = value?.Trim() ?? string.Empty;
        this.ValidateAll();
      }
    }

    #endregion

    #region Protected Methods

    protected override void InitializeBinding()
    {
      base.InitializeBinding();
      var binder = this.GetBinder();
      binder.Bind(ds => ds.TestMode, ctrl => ctrl.TestMode);
      binder.Bind(ds => ds.Password, ctrl => ctrl.Password, tbPassword);
      binder.Bind(ds => ds.Message, ctrl => ctrl.Message);
      binder.Bind(ds => ds.EnableSecureVault, ctrl => ctrl.EnableSecureVault);
      // The actions are bound after the data bindings, and a click on either button raises the Run
      // event that the controller handles.
      this._openDashboard.Bind(this.btnOpenDashboard);
      this._openSecureVault.Bind(this.btnOpenSecureVault);
    }
    
    private void ValidateAll()
    {
    }

    private void RefreshTexts()
    {
      this.lblInfotext.Text = _testMode 
        ? "Bitte geben Sie das Passwort für den Zugriff auf das PayPal-Konto im Sandbox-/Testmodus an:" 
        : "Bitte geben Sie den Passwort für den Zugriff auf das PayPal-Konto im Live-/Produktivmodus an:";
    }
    #endregion

    private void cbShowSecret_CheckedChanged(object sender, EventArgs e)
    {
      // '\0' removes the mask so the password shows in plain text; otherwise each character
      // appears as '*'.
      this.tbPassword.PasswordChar = this.cbShowPassword.Checked ? '\0' : '*';
    }

    private void InitializeFooterButtons()
    {
      // The footer is cleared first, so exactly two buttons remain, OK and then Cancel.
      this.cylatroDialogFooter1.Buttons.Clear();
      this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
      this.cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }
  }
}
