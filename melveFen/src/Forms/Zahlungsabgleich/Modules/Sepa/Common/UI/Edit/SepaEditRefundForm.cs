/*
 * Shows a SEPA payout for editing below the read-only incoming payment it refers to. A binder
 * links each box to a property of SepaEditRefundDataSource, so amounts and the date pass through
 * the private formatting properties. The constructor builds the controls, replaces the footer
 * buttons, sets the texts and only then subscribes to the footer OK. OK raises SaveClicked, and
 * the two actions are exposed so a caller can attach handlers; the form stores nothing itself.
 * IBAN and BIC are checked when they lose focus and show an error icon next to the box.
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
using melveFen.Properties;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

internal partial class SepaEditRefundForm : ZaBaseForm, IForm<SepaEditRefundForm, SepaEditRefundDataSource>
{
    #region Member
    /// <summary>
    /// Used in the header description and the window title. With the parameterless constructor it
    /// stays null, and string concatenation then leaves the title as ": Auszahlung bearbeiten".
    /// </summary>
    private readonly string _kontoName;
    private readonly IBANValidator _ibanValidator = new IBANValidator();
    private readonly BICValidator _bicValidator = new BICValidator();
    #endregion

    #region Events

    /// <summary>
    /// Raised only from the footer OK click, passing this form as sender; subscribers do the
    /// saving.
    /// </summary>
    public event EventHandler SaveClicked;

    #endregion

    #region Actions

    private readonly SimpleAction _actSelectRecipient = new SimpleAction();

    /// <summary>
    /// The condition rejects ReceiptType.Unknown; InitializeBinding supplies the receipt type it is
    /// tested against.
    /// </summary>
    private readonly ConditionalAction<ReceiptType> _actOpenReceipt =
        new ConditionalAction<ReceiptType>(x => x != ReceiptType.Unknown);

    #endregion

    #region Constructor

    public SepaEditRefundForm()
    {
        InitializeComponent();
        InitializeFooterButtons();
        InitializeLocalizations();
        footer.ClickedOK += FooterClickedOK;
    }

    /// <summary>
    /// this() has already run InitializeLocalizations while _kontoName was null, so it runs again
    /// here to put the account name into the header and title.
    /// </summary>
    public SepaEditRefundForm(string kontoName) : this()
    {
        _kontoName = kontoName;
        InitializeLocalizations();
    }

    #endregion

    #region Methods | Public

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual SepaEditRefundDataSource DataSource
    {
        get => this.GetDataSource();
        set => this.SetDataSource(value);
    }

    #endregion
    #region Actions

    /// <summary>
    /// Only exposed here; the buttons are attached to these actions in InitializeBinding.
    /// </summary>
    public ISimpleAction ActionSelectRecipient => _actSelectRecipient;
    public ConditionalAction<ReceiptType> ActionOpenReceipt => _actOpenReceipt;

    #endregion

    #region Handler

    private void FooterClickedOK(object sender, EventArgs e)
    {
        SaveClicked?.Invoke(this, e);
    }

    #endregion

    #region Properties | Private

    /// <summary>
    /// The getter reads only tbName, but the setter locks four boxes. tbInternalComment is not
    /// among them and stays editable.
    /// </summary>
    private bool IsReadOnly
    {
        get => tbName.ReadOnly;
        set
        {
            tbName.ReadOnly = value;
            tbVerwendungszweck.ReadOnly = value;
            tbIBAN.ReadOnly = value;
            tbBIC.ReadOnly = value;
        }
    }

    /// <summary>
    /// The amount setters format with this currency, so it must be set before Betrag,
    /// ReferenzBetrag or ErstattbarerBetrag receive a value.
    /// </summary>
    private string WaehrungIso { get; set; }

    private decimal Betrag
    {
        get => ParseAmount(tbAmount.Text);
        set => tbAmount.Text = new Amount(value, WaehrungIso).ToString();
    }

    private string StatusText
    {
        get => txtStatus.Text;
        set
        {
            txtStatus.Text = value;
            toolTip.SetToolTip(txtStatus, value);
        }
    }

    /// <summary>
    /// Write-only in practice: the setter shows the short date pattern of the current culture, and
    /// the getter does not read the box.
    /// </summary>
    private DateTime ReferenzDatum
    {
        get => DateTime.MinValue;
        set => tbReferenceDate.Text = value.ToString("d");
    }

    /// <summary>
    /// Keeps only digits, commas and periods, then parses with the current culture. Under German
    /// settings "1.234,56 €" becomes "1.234,56" and then 1234.56. A minus sign is removed as well,
    /// so the result is never negative. Text with no digits leaves an empty string and
    /// decimal.Parse throws.
    /// </summary>
    private static decimal ParseAmount(string amount)
    {
        amount = Regex.Replace(amount, "[^0-9,.]", "");
        return decimal.Parse(amount);
    }

    private decimal ReferenzBetrag
    {
        get => ParseAmount(tbReferenceAmount.Text);
        set => tbReferenceAmount.Text = new Amount(value, WaehrungIso).ToString();
    }

    private decimal ErstattbarerBetrag
    {
        get => ParseAmount(tbRefundableAmount.Text);
        set => tbRefundableAmount.Text = new Amount(value, WaehrungIso).ToString();
    }

    #endregion

    #region Methods | Protected

    /// <summary>
    /// DataSource and its Receipt must be non-null when this runs, because the last step reads
    /// DataSource.Receipt.Type.
    /// </summary>
    protected override void InitializeBinding()
    {
        base.InitializeBinding();

        var viewModelBinder = this.GetBinder<SepaEditRefundForm, SepaEditRefundDataSource>();

        viewModelBinder
            .Bind(ds => ds.WaehrungIso, ctrl => ctrl.WaehrungIso);

        viewModelBinder
            .Bind(ds => ds.ReferenzSenderName, tbReferenceName)
            .Bind(ds => ds.ReferenzKonto, tbReferenceAccount)
            .Bind(ds => ds.ReferenzKontozusatz, tbReferenceAccountEx)
            .Bind(ds => ds.ReferenzVerwendungszweck, tbReferenceSubject)
            .Bind(ds => ds.ReferenzHinweis, tbReferenceComment)
            .Bind(ds => ds.ReferenzDatum, ctrl => ctrl.ReferenzDatum)
            .Bind(ds => ds.ReferenzTransaktionId, tbReferenceTransactionId)
            .Bind(ds => ds.EmpfaengerName, tbName)
            .Bind(ds => ds.ReferenzBetrag, ctrl => ctrl.ReferenzBetrag)
            .Bind(ds => ds.ErstattbarerBetrag, ctrl => ctrl.ErstattbarerBetrag)
            .Bind(ds => ds.Betrag, ctrl => ctrl.Betrag)
            .Bind(ds => ds.DatumText, tbDatum)
            .Bind(ds => ds.VorgangText, tbReceipt)
            .Bind(ds => ds.Verwendungszweck, tbVerwendungszweck)
            .Bind(ds => ds.InternerKommentar, tbInternalComment)
            .Bind(ds => ds.IBAN, tbIBAN)
            .Bind(ds => ds.BIC, tbBIC)
            .Bind(ds => ds.StatusText, ctrl => ctrl.StatusText)
            .Bind(ds => ds.IsReadOnly, ctrl => ctrl.IsReadOnly);

        // Ties the button to the action, so the handler a caller attaches to the action runs on
        // click.
        _actSelectRecipient.Bind(btnSelectRecipient);
        _actOpenReceipt.Bind(btnOpenReceipt);

        // Set once from the current receipt; a later change of Receipt.Type is not picked up here.
        _actOpenReceipt.Element = DataSource.Receipt.Type;
    }

   
    #endregion

    /// <summary>
    /// Runs after InitializeComponent, so these values replace the designer's. For tbDatum and
    /// tbBIC the tooltips differ from the designer's ("Zeitpunkt" and "Kontozusatz / BIC"), and the
    /// header description gains the account name.
    /// </summary>
    public void InitializeLocalizations()
    {
        toolTip.SetToolTip(btnOpenReceipt, "Anzeige des verknüpften Vorgangs.");
        btnOpenReceipt.Text = "Vorgang öffnen...";

        toolTip.SetToolTip(btnSelectRecipient, "Auswahl des Empfängers und der Bankverbindung");
        btnSelectRecipient.Text = "Empfänger wählen...";

        gbRecipient.Text = "Empfänger";

        toolTip.SetToolTip(gbReferenceComment, "Internet Kommentar des Referenz-Zahlungseingangs");
        gbReferenceComment.Text = "Interner Kommentar";

        grpComment.Text = "Verwendungszweck";
        grpInternalComment.Text = "Interner Kommentar";
        grpPayment.Text = @"Auszahlung";
        grpReferencePayment.Text = @"Referenz: Zahlungseingang";
        grpReferenceSubject.Text = @"Verwendungszweck";

        header.HeaderDescription = "Hier können Sie eine Auszahlung über das Konto " + _kontoName + " bearbeiten";

        header.HotlinkTitle = null;

        header.HotlinkUrl = null;

        header.IconImage = melveFen.Properties.Resources.jtlicon;

        lbBIC.Text = @"BIC:";

        lbDisplayStatus.Text = @"Status: ";

        lbIBAN.Text = @"IBAN:";

        lblAmount.Text = @"Betrag:";

        lblDatum.Text = @"Datum:";

        lblReceipt.Text = @"Vorgang:";

        lblReferenceAccount.Text = @"Konto:";

        lblReferenceAccountEx.Text = @"Kontozusatz:";

        lblReferenceAmount.Text = @"Betrag:";

        lblReferenceName.Text = @"Sender:";

        lbName.Text = @"Empfänger:";

        toolTip.SetToolTip(tbAmount, "Auszahlungsbetrag");

        toolTip.SetToolTip(tbDatum, "Zeitpunkt");

        toolTip.SetToolTip(tbIBAN, "Kontonummer / IBAN");

        toolTip.SetToolTip(tbBIC, "Kontozusatz / BIC");

        toolTip.SetToolTip(tbInternalComment, "Interner Kommentar");

        toolTip.SetToolTip(tbName, "Name des Empfängers");

        toolTip.SetToolTip(tbReceipt, "Der mit der Auszahlung verknüpfte Vorgang.");

        toolTip.SetToolTip(tbReferenceAccount, "Konto des Referenz-Zahlungseingangs");

        toolTip.SetToolTip(tbReferenceAccountEx, "Kontozusatz des Referenz-Zahlungseingangs");

        toolTip.SetToolTip(tbReferenceAmount, "Betrag des Referenz-Zahlungseingangs");

        toolTip.SetToolTip(tbReferenceName, "Sender des Referenz-Zahlungseingangs");

        toolTip.SetToolTip(tbReferenceSubject, "Verwendungszweck des Referenz-Zahlungseingangs");

        toolTip.SetToolTip(tbVerwendungszweck, "Verwendungszweck der Überweisung");

        // The chained assignment gives the header title and the window caption the same text.
        Text = header.HeaderTitle = _kontoName + @": Auszahlung bearbeiten";
    }

    private void tbIBAN_Validating(object sender, CancelEventArgs e)
    {
        // e.Cancel is never set, so focus can leave a box that failed validation; only the icon
        // marks it. messageType is ignored.
        if (_ibanValidator.Validate(tbIBAN.Text, out string message, out int messageType) == false)
        {
            errorProvider.SetError(tbIBAN, message);
        }
        else
        {
            // An empty string removes an error icon left over from an earlier failed check.
            errorProvider.SetError(tbIBAN, string.Empty);
        }
    }

    private void tbBIC_Validating(object sender, CancelEventArgs e)
    {
        if (_bicValidator.Validate(tbBIC.Text, out string message, out int messageType) == false)
        {
            errorProvider.SetError(tbBIC, message);
        }
        else
        {
            errorProvider.SetError(tbBIC, string.Empty);
        }
    }

    private void InitializeFooterButtons()
    {
        // Removes any buttons already in the footer so that only Save and Cancel remain; the & in
        // "&Speichern" gives Save the Alt+S mnemonic.
        footer.Buttons.Clear();

        footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save, Name = @"&Speichern" });

        footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }
}
