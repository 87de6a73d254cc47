/*
 * A WinForms dialog for editing one transfer, whose fields follow a data source through the binder
 * set up in InitializeBinding. The owner assigns DataSource before binding runs, because the
 * receipt type is read from it once at that point. Setting the IsReadOnly flag locks the five
 * editable boxes. The footer's save button is forwarded as SaveClicked, and the recipient and
 * receipt buttons are exposed as actions for a controller to handle. IBAN and BIC are checked when
 * the user leaves each box, and failures are shown through the error provider.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using talteNor;
using talteNor.Actions;
using talteNor.Binding;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

/// <summary>
/// Edit dialog of one outgoing SEPA transfer (no file of the first commit holds it: written from
/// <see cref="SepaEditPaymentController"/> and <see cref="SepaEditPaymentDataSource"/>, laid out as the payment part of
/// <see cref="SepaEditRefundForm"/>). Recipient, IBAN, BIC, purpose and internal comment are editable unless the
/// transfer is read-only; amount, date and receipt are shown.
/// </summary>
internal partial class SepaEditPaymentForm : ZaBaseForm, IForm<SepaEditPaymentForm, SepaEditPaymentDataSource>
{
    private readonly string _kontoName;
    private readonly IBANValidator _ibanValidator = new IBANValidator();
    private readonly BICValidator _bicValidator = new BICValidator();

    private readonly SimpleAction _actSelectRecipient = new SimpleAction();

    /// <summary>
    /// The open-receipt action is enabled only for a known receipt type; the controller hooks it as the element action
    /// of a receipt type that it is.
    /// </summary>
    private readonly ElementAction<ReceiptType, ReceiptType> _actOpenReceipt =
        new ElementAction<ReceiptType, ReceiptType>(x => x, x => x != ReceiptType.Unknown);

    public event EventHandler SaveClicked;

    public SepaEditPaymentForm()
    {
        InitializeComponent();
        InitializeFooterButtons();
        InitializeLocalizations();
        // Subscribers to SaveClicked receive the form as sender, not the footer, along with the
        // footer's event args.
        footer.ClickedOK += (sender, e) => SaveClicked?.Invoke(this, e);
    }

    public SepaEditPaymentForm(string kontoName) : this()
    {
        _kontoName = kontoName;
        // The parameterless constructor already ran InitializeLocalizations while _kontoName was
        // still null, so it runs again here to put the account name into the header and title.
        InitializeLocalizations();
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual SepaEditPaymentDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    public ISimpleAction ActionSelectRecipient => _actSelectRecipient;

    public IElementAction<ReceiptType> ActionOpenReceipt => _actOpenReceipt;

    private bool IsReadOnly
    {
        // Only tbName is read back; the setter keeps all five boxes in step. Amount, date and
        // receipt are not touched here.
        get => tbName.ReadOnly;
        set
        {
            tbName.ReadOnly = value;
            tbVerwendungszweck.ReadOnly = value;
            tbIBAN.ReadOnly = value;
            tbBIC.ReadOnly = value;
            tbInternalComment.ReadOnly = value;
        }
    }

    private string WaehrungIso { get; set; }

    private decimal Betrag
    {
        // Every character except digits, comma and period is stripped before parsing with the
        // current culture. For example, "1.234,56 EUR" becomes "1.234,56", which is 1234.56 under
        // a German culture. A box left with no digits makes decimal.Parse throw.
        get => decimal.Parse(Regex.Replace(tbAmount.Text, "[^0-9,.]", ""));
        set => tbAmount.Text = new Amount(value, WaehrungIso).ToString();
    }

    private string StatusText
    {
        get => txtStatus.Text;
        set
        {
            txtStatus.Text = value;
            // The tooltip carries the same text as the box, so a status wider than the box can
            // still be read in full.
            toolTip.SetToolTip(txtStatus, value);
        }
    }

    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var viewModelBinder = this.GetBinder<SepaEditPaymentForm, SepaEditPaymentDataSource>();

        // The currency first: the amount is formatted with it.
        viewModelBinder
            .Bind(ds => ds.WaehrungIso, ctrl => ctrl.WaehrungIso);

        viewModelBinder
            .Bind(ds => ds.EmpfaengerName, tbName)
            .Bind(ds => ds.Betrag, ctrl => ctrl.Betrag)
            .Bind(ds => ds.DatumText, tbDatum)
            .Bind(ds => ds.VorgangText, tbReceipt)
            .Bind(ds => ds.Verwendungszweck, tbVerwendungszweck)
            .Bind(ds => ds.InternerKommentar, tbInternalComment)
            .Bind(ds => ds.IBAN, tbIBAN)
            .Bind(ds => ds.BIC, tbBIC)
            .Bind(ds => ds.StatusText, ctrl => ctrl.StatusText)
            .Bind(ds => ds.IsReadOnly, ctrl => ctrl.IsReadOnly);

        _actSelectRecipient.Bind(btnSelectRecipient);
        _actOpenReceipt.Bind(btnOpenReceipt);
        // Assigned once after binding, so a later change of DataSource.Receipt is not passed on by
        // this code. The action's predicate disables the button when this is ReceiptType.Unknown.
        _actOpenReceipt.Element = DataSource.Receipt.Type;
    }

    public void InitializeLocalizations()
    {
        header.HeaderDescription = "Hier können Sie eine Überweisung über das Konto " + _kontoName + " bearbeiten";
        header.HotlinkTitle = null;
        header.HotlinkUrl = null;
        header.IconImage = melveFen.Properties.Resources.jtlicon;
        grpPayment.Text = @"Überweisung";
        Text = header.HeaderTitle = _kontoName + @": Überweisung bearbeiten";
    }

    private void tbIBAN_Validating(object sender, CancelEventArgs e)
    {
        // An empty string clears the error mark. e.Cancel is never set, so an invalid IBAN still
        // lets focus leave the box.
        errorProvider.SetError(tbIBAN, _ibanValidator.Validate(tbIBAN.Text, out string message, out _) ? string.Empty : message);
    }

    private void tbBIC_Validating(object sender, CancelEventArgs e)
    {
        errorProvider.SetError(tbBIC, _bicValidator.Validate(tbBIC.Text, out string message, out _) ? string.Empty : message);
    }

    private void InitializeFooterButtons()
    {
        // Clearing first replaces whatever buttons the footer already holds, leaving exactly Save
        // and Cancel.
        footer.Buttons.Clear();
        footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save, Name = @"&Speichern" });
        footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }
}
