/*
 * Lists outgoing payment records and lets the user change the payment account of each row, but
 * only to one of that row's valid accounts. The form wraps the designer's list in a typed view,
 * binds the edit and delete actions to the list selection and to their buttons, and loads the rows
 * from the data source's Items whenever DataSource is set. Each row item keeps the account it
 * started with and the account chosen now. Choosing another account writes its Id into the
 * payment, and the status columns are worked out again from the chosen account's validation on
 * every read.
 */
#nullable enable

using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Domain.Base;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using talteNor.Actions;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using melveFen.Forms.Zahlungsabgleich.Common;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.WPF.DialogHeader;
using mellaRel.Properties;
using lanvaFen.Image;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using HorizontalAlignment = CYLATRO.Framework.Core.Attributes.Helper.Forms.HorizontalAlignment;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI;

public partial class ZahlungsausgangVorschauForm : ZaBaseForm, IForm<ZahlungsausgangVorschauForm, ZahlungsausgangVorschauDataSource>
{
    /// <summary>
    /// Typed wrapper over the designer's dataListView; its SelectedItems collection is what both
    /// actions operate on.
    /// </summary>
    private readonly TypedDataListView<ZahlungsausgangVorschauListViewItem> _dataListView;
    /// <summary>
    /// No handler is attached here; other code reaches these actions through ActionEdit and
    /// ActionDelete.
    /// </summary>
    private readonly ElementAction<IList<ZahlungsausgangVorschauListViewItem>, ZahlungsausgangVorschauListViewItem> _actionEdit = ActionFactory.ForSingleArgumentReduced<ZahlungsausgangVorschauListViewItem>();
    private readonly ElementAction<IList<ZahlungsausgangVorschauListViewItem>, ZahlungsausgangVorschauListViewItem> _actionDelete = ActionFactory.ForSingleArgumentReduced<ZahlungsausgangVorschauListViewItem>();

    public ZahlungsausgangVorschauForm()
    {
        InitializeComponent();
        // The footer buttons must exist before InitializeLocalizations looks up the Speichern and
        // Abbrechen buttons by type, so this call comes before it.
        InitializeFooterButtons();

        _dataListView = new TypedDataListView<ZahlungsausgangVorschauListViewItem>(dataListView);
        // Editing from inside the list runs the same action as the edit button.
        dataListView.EditCommand = _actionEdit;
        dataListView.AutoSelectFirstItem = true;

        // Each action gets the typed selection as its element, and Bind ties it to its button.
        _actionEdit.Element = _dataListView.SelectedItems;
        _actionEdit.Bind(btnEdit);

        _actionDelete.Element = _dataListView.SelectedItems;
        _actionDelete.Bind(btnDelete);

        InitializeLocalizations();
    }

    #region Binder

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual ZahlungsausgangVorschauDataSource DataSource
    {
        get => this.GetDataSource();
        set
        {
            // Only Items reaches the list view; assigning null also sets the list's DataSource to
            // null.
            this.SetDataSource(value);
            _dataListView.DataSource = value?.Items;
        }
    }

    #endregion

    public void InitializeLocalizations()
    {
        cylatroDialogFooter1.getButton(cylatroFooterType.Speichern).Text = ZahlungResources.ZahlungsausgangVorschauForm_Button_Footer_Speichern;
        cylatroDialogFooter1.getButton(cylatroFooterType.Abbrechen).Text = ZahlungResources.ZahlungsausgangVorschauForm_Button_Footer_Abbrechen;
        cylatroDialogHeader1.HeaderDescription = ZahlungResources.ZahlungsausgangVorschauForm_Header_HelpText;
        cylatroDialogHeader1.Text = ZahlungResources.ZahlungsausgangVorschauForm_Header_Text;
        dataListView.EmptyListMessage = ZahlungResources.ZahlungsausgangVorschauForm_ListView_EmptyListMessage;
        Text = ZahlungResources.ZahlungsausgangVorschauForm_String_Text_Zahlungsausgaenge;
    }

    private void InitializeFooterButtons()
    {
        // The footer is cleared first so that it holds exactly Speichern and then Abbrechen.
        cylatroDialogFooter1.Buttons.Clear();
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Speichern });
        cylatroDialogFooter1.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Abbrechen });
    }

    internal IElementAction<ZahlungsausgangVorschauListViewItem> ActionEdit => _actionEdit;

    internal IElementAction<ZahlungsausgangVorschauListViewItem> ActionDelete => _actionDelete;
}

internal sealed class ZahlungsausgangVorschauListViewItem : NotificationObject, IListViewCustomEditing
{
    /// <summary>
    /// The images are also kept as byte arrays because the status picture column binds to the
    /// byte[] property IsValid.
    /// </summary>
    internal static readonly Bitmap SuccessImageSmall = mellaRel.Properties.Resources.task_complete;
    internal static readonly byte[] SuccessPictureSmall = ImageHelper.GetImageData(SuccessImageSmall);
    internal static readonly Bitmap ErrorImageSmall = mellaRel.Properties.Resources.task_attempt;
    internal static readonly byte[] ErrorPictureSmall = ImageHelper.GetImageData(ErrorImageSmall);
    internal static readonly Bitmap WarningImageSmall = mellaRel.Properties.Resources.task_attention;
    internal static readonly byte[] WarningPictureSmall = ImageHelper.GetImageData(WarningImageSmall);

    /// <summary>
    /// Shared by the Zahlungsart column attribute and BeforeEdit, so the column name checked there
    /// always matches.
    /// </summary>
    private const string ColumnZahlungsart = "Zahlungsart";

    /// <summary>
    /// _initialAccount is fixed in the constructor, and only the Zahlungsart setter changes
    /// _currentAccount.
    /// </summary>
    private readonly MyKonto _initialAccount;
    private MyKonto _currentAccount;
    private readonly IList<MyKonto> _validAccounts;
    /// <summary>
    /// Written as a side effect of the Status getter and read by StatusText.
    /// </summary>
    private string _accountErrorText = string.Empty;

    public ZahlungsausgangVorschauListViewItem(IZahlungsabgleichZahlungsausgang zahlungsausgang, IZahlungsabgleichZahlungsausgangKonto account, IList<IZahlungsabgleichZahlungsausgangKonto> validAccounts)
    {
        Zahlungsausgang = zahlungsausgang;

        // Every valid account is wrapped in MyKonto, so later lookups compare the wrapped Account
        // values.
        _validAccounts = validAccounts
            .Select(acc => new MyKonto(acc))
            .ToList();

        // If no valid account matches, a placeholder account becomes the initial one and is added
        // to the list. That way the edit list can still show it and Status reports NoAccount.
        _initialAccount = _validAccounts.FirstOrDefault(acc => acc.Account.Equals(account));
        if (_initialAccount == null)
        {
            _initialAccount = new MyKonto(DummyZahlungsausgangKonto.Instance);
            _validAccounts.Add(_initialAccount);
        }

        _currentAccount = _initialAccount;
    }

    /// <summary>
    /// Hidden column that maps Status to a picture: Ok gives success, NoAccount and AccountError
    /// give error, and AccountWarning falls to the warning picture.
    /// </summary>
    [ListViewColumn("Status", TextAlign = HorizontalAlignment.Center, DisplayIndex = 1, Width = -1, Visibility = ListViewColumnVisibility.HideAlways)]
    public byte[] IsValid
    {
        get
        {
            return Status switch
            {
                ZahlungsausgangVorschauListViewItemStatus.Ok => SuccessPictureSmall,
                ZahlungsausgangVorschauListViewItemStatus.NoAccount or ZahlungsausgangVorschauListViewItemStatus.AccountError => ErrorPictureSmall,
                _ => WarningPictureSmall
            };
        }
    }


    [ListViewColumn(ColumnZahlungsart, DisplayIndex = 2, Width = -1, IsEditable = true)]
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Zahlungsart")]
    public MyKonto Zahlungsart
    {
        get => Get<MyKonto>(_currentAccount);
        set
        {
            // The change goes ahead if the value is the initial account, if the initial account is
            // the placeholder, or if both accounts handle SEPA. Otherwise the user must confirm.
            // Because of short-circuiting, the dialog appears only when the first three checks all
            // fail. Example: a SEPA-capable initial account and a non-SEPA new account lead to the
            // dialog, and No leaves the row unchanged.
            if (!IsInitialAccount(value)
                && !InitialAccountIsEmpty()
                && !BothAccountsCanHandleSepaTransactions(value)
                && !ShowRefundWarning(value))
            {
                return;
            }

            // Set returns false when the value is unchanged, and then the payment is not touched.
            if (!Set(ref _currentAccount, value))
            {
                return;
            }

            // The chosen account's Id is stored in the payment itself, so the payment record
            // carries the choice.
            Zahlungsausgang.ZahlungsabgleichKontoId = _currentAccount.Account.Id;
        }
    }

    [ListViewColumn("Empfängername", DisplayIndex = 3, Width = -1, IsEditable = false)]
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Empfaengername")]
    public string EmpfaengerName => Zahlungsausgang.EmpfaengerName;

    [ListViewColumn("Empfängerkonto", DisplayIndex = 4, Width = -1, IsEditable = false)]
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Empfaengerkonto")]
    public string EmpfaengerKonto => Zahlungsausgang.EmpfaengerKonto;

    [ListViewColumn("Empfänger-Kontozusatz", DisplayIndex = 5, Width = -1, IsEditable = false)]
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Empfaenger_Konto")]
    public string EmpfaengerKontozusatz => Zahlungsausgang.EmpfaengerKontozusatz;

    [ListViewColumn("Betrag", DisplayIndex = 6, Width = -1, IsEditable = false)]
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Betrag")]
    public string Betrag => CurrencyTools.FormatWithCurrency(Zahlungsausgang.Betrag, Zahlungsausgang.WaehrungIso);

    [ListViewColumn("Verwendungszweck", DisplayIndex = 7, FillsFreeSpace = true, IsEditable = false)]
    [Display(ResourceType = typeof(ZahlungResources), Name = "ListView_Zahlung_Column_Verwendungszweck")]
    public string Verwendungszweck => Zahlungsausgang.Verwendungszweck;

    [ListViewColumn("Status", DisplayIndex = 8, Width = -1, IsEditable = false)]
    public string StatusText
    {
        get
        {
            // Reading Status first runs the validation, which refreshes _accountErrorText before
            // the error and warning branches return it.
            return Status switch
            {
                ZahlungsausgangVorschauListViewItemStatus.Ok => "In Ordnung",
                ZahlungsausgangVorschauListViewItemStatus.NoAccount => "Kein Zahlungsanbieter",
                ZahlungsausgangVorschauListViewItemStatus.AccountError or ZahlungsausgangVorschauListViewItemStatus.AccountWarning => _accountErrorText,
                _ => throw new ArgumentOutOfRangeException()
            };
        }
    }

    public IZahlungsabgleichZahlungsausgangKonto Konto
    {
        get => Zahlungsart.Account;
        // The setter goes through Zahlungsart, so the same checks and confirmation apply. First
        // throws if the given account is not in the valid list.
        set => Zahlungsart = _validAccounts?.First(acc => acc.Account.Equals(value));
    }

    internal ZahlungsausgangVorschauListViewItemStatus Status
    {
        get
        {
            // The placeholder is checked first, so Validiere is never called on it.
            if (_currentAccount.Account is DummyZahlungsausgangKonto)
            {
                return ZahlungsausgangVorschauListViewItemStatus.NoAccount;
            }

            // A fresh request is built from the payment on every read. A failed validation gives
            // AccountError; a passed one that still sets a text gives AccountWarning.
            var request = new ZahlungsabgleichZahlungsausgangRequest(Zahlungsausgang);
            if (!_currentAccount.Account.Validiere(request, out _accountErrorText))
            {
                return ZahlungsausgangVorschauListViewItemStatus.AccountError;
            }

            if (!string.IsNullOrEmpty(_accountErrorText))
            {
                return ZahlungsausgangVorschauListViewItemStatus.AccountWarning;
            }

            return ZahlungsausgangVorschauListViewItemStatus.Ok;
        }
    }

    internal IZahlungsabgleichZahlungsausgang Zahlungsausgang { get; }

    /// <summary>
    /// Returns true only for Yes. Because it runs from a property setter, assigning Zahlungsart can
    /// block on this modal question.
    /// </summary>
    private bool ShowRefundWarning(MyKonto value)
    {
        string message = "Ein Wechsel des Kontos für den Zahlungsausgang wird nicht empfohlen.\r\n"
                         + "Zahlungsanbieter erstatten bei Rückzahlungen in der Regel einen Teil oder die gesamten Gebühren für die Transaktion. "
                         + "Wenn die Erstattung über ein anderes Konto abgewickelt wird, wird der ursprüngliche Zahlungsanbieter nicht darüber informiert.\r\n"
                         + "Möchten Sie dennoch den Zahlungsanbieter wechseln?";

        // Show MessageBox
        DialogResult result = DiContainer.Instance
            .GetInstance<IMessageWindowService>()
            .ShowMessage(message, "Zahlungsanbieter wechseln", MessageBoxButton.YesNo, MessageBoxIcon.Question, false);
        return result == DialogResult.Yes;
    }

    /// <summary>
    /// Goes through the MyKonto Equals override, so two wrappers of the same account count as the
    /// initial account.
    /// </summary>
    private bool IsInitialAccount(MyKonto value) => Equals(value, _initialAccount);
    private bool BothAccountsCanHandleSepaTransactions(MyKonto value) => _initialAccount.Account.CanHandleSepaTransactions && value.Account.CanHandleSepaTransactions;
    private bool InitialAccountIsEmpty() => _initialAccount.Account is DummyZahlungsausgangKonto;

    /// <summary>
    /// Builds a new payment object from every field of the wrapped one, including the current
    /// ZahlungsabgleichKontoId.
    /// </summary>
    public IZahlungsabgleichZahlungsausgang Copy()
    {
        var zan = Zahlungsausgang;
        return new ZahlungsabgleichZahlungsausgang(
            zan.Id, zan.AnlagebenutzerId, zan.Anlagedatum, zan.BelegNr, zan.Betrag, zan.BuchungsbenutzerId,
            zan.Buchungsdatum, zan.EingangsrechnungId, zan.Fehler, zan.Fehlerdatum, zan.GutschriftId, zan.InternerKommentar,
            zan.EmpfaengerKonto, zan.EmpfaengerKontozusatz, zan.KundeId, zan.LieferantId, zan.EmpfaengerName,
            zan.ReferenzBetrag, zan.ReferenzBetragOffen, zan.ReferenzTransaktionId, zan.TransaktionId, zan.Verwendungszweck,
            zan.WaehrungIso, zan.ZahlungAusgangId, zan.ZahlungEingangId, zan.ZahlungsabgleichUmsatzAusgangId,
            zan.ZahlungsabgleichUmsatzEingangId, zan.AuftragId, zan.RechnungId, zan.ZahlungsabgleichKontoId);
    }

    /// <summary>
    /// Writes back only amount, purpose and the three recipient fields; other fields of the given
    /// payment are not taken over.
    /// </summary>
    public void CopyFrom(IZahlungsabgleichZahlungsausgang zan)
    {
        var item = Zahlungsausgang;
        item.Betrag = zan.Betrag;
        item.Verwendungszweck = zan.Verwendungszweck;
        item.EmpfaengerName = zan.EmpfaengerName;
        item.EmpfaengerKonto = zan.EmpfaengerKonto;
        item.EmpfaengerKontozusatz = zan.EmpfaengerKontozusatz;
    }

    #region Internal classes

    /// <summary>
    /// Wraps an account so that equality and hashing follow the wrapped Account, and the display
    /// text is its Anzeigename.
    /// </summary>
    internal sealed class MyKonto
    {
        public MyKonto(IZahlungsabgleichZahlungsausgangKonto account) => Account = account;

        public IZahlungsabgleichZahlungsausgangKonto Account { get; }

        private bool Equals(MyKonto other) => Equals(Account, other.Account);

        public override bool Equals(object obj) => ReferenceEquals(this, obj) || (obj is MyKonto a && Equals(a));

        /// <summary>
        /// A null Account hashes to 0, which agrees with Equals treating two null accounts as
        /// equal.
        /// </summary>
        public override int GetHashCode()
        {
            if (Account == null)
            {
                return 0;
            }

            return Account.GetHashCode();
        }

        public override string ToString() => Account.Anzeigename;
    }

    #endregion

    /// <summary>
    /// Only the Zahlungsart column is limited to this row's valid accounts, including the
    /// placeholder if one was added. Other columns keep their default edit behaviour.
    /// </summary>
    public void BeforeEdit(ListViewBeforeEditArgs args)
    {
        if (args.ColumnName == ColumnZahlungsart)
        {
            args.EditMode = new RestrictedValuesEditMode(_validAccounts);
        }
    }
}
