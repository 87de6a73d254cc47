/*
 * Provides the form for typing or pasting the Amazon Pay private key. InitializeBinding ties the
 * data source's PrivateKey, Message and EnableSecureVault to the text box, the top label and the
 * vault button. The vault button is exposed only as the OpenSecureVault action, which the
 * controller handles.
 */
using System.ComponentModel;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Credentials;

/// <summary>
/// The Amazon Pay credentials dialog's form (held by no file; laid out as Mollie's, with the private key in place of the
/// token).
/// </summary>
public partial class AmazonPayCredentialsForm : ZaBaseForm, IForm<AmazonPayCredentialsForm, AmazonPayCredentialsDataSource>
{
    /// <summary>
    /// The controller subscribes to this action's Run event when it creates the form;
    /// InitializeBinding connects the action to the button.
    /// </summary>
    private readonly SimpleAction _openSecureVault = new();

    public AmazonPayCredentialsForm()
    {
        InitializeComponent();
        // Runs after InitializeComponent, because the footer control exists only from then on.
        InitializeFooterButtons();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual AmazonPayCredentialsDataSource? DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Message
    {
        get => lblError.Text;
        set => lblError.Text = value;
    }

    public ISimpleAction OpenSecureVault => _openSecureVault;

    private bool EnableSecureVault
    {
        get => btnOpenSecureVault.Enabled;
        set => btnOpenSecureVault.Enabled = value;
    }

    /// <summary>The key as typed or pasted, without surrounding white space; an empty key is marked.</summary>
    private string PrivateKey
    {
        get => tbPrivateKey.Text.Trim();
        set
        {
            tbPrivateKey.Text = value?.Trim() ?? string.Empty;
            // Reads the trimmed getter back, so a whitespace-only key such as "  " becomes "" and
            // is marked, while any other key clears the mark.
            errorProvider1.SetError(tbPrivateKey, string.IsNullOrEmpty(PrivateKey) ? "Bitte geben Sie den privaten Schlüssel an." : string.Empty);
        }
    }

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var binder = this.GetBinder<AmazonPayCredentialsForm, AmazonPayCredentialsDataSource>();
        binder.Bind(ds => ds.PrivateKey, ctrl => ctrl.PrivateKey, tbPrivateKey);
        binder.Bind(ds => ds.Message, ctrl => ctrl.Message);
        binder.Bind(ds => ds.EnableSecureVault, ctrl => ctrl.EnableSecureVault);

        _openSecureVault.Bind(btnOpenSecureVault);
    }

    private void cbShowSecret_CheckedChanged(object sender, EventArgs e)
    {
        // '\0' removes the mask and shows the key as plain text; unchecking puts the '*' mask
        // back.
        tbPrivateKey.PasswordChar = !cbShowSecret.Checked ? '*' : '\0';
    }

    private void InitializeFooterButtons()
    {
        // Clears the footer first, so it ends up with exactly the OK and Cancel buttons.
        cylatroDialogFooter1.Buttons.Clear();

        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Ok });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }
}
