/*
 * Opens a modal dialog for editing one outgoing payment and reports whether it was closed with OK.
 * Run builds a data source from the payment, the recipient manager and the receipt, then hands
 * that data source and the account to a private constructor. The dialog base class then asks
 * CreateDatasource and CreateForm for the data source and the form. CreateForm wires the form's
 * recipient-selection and open-receipt actions to handlers that read and update that same data
 * source.
 */
using System;
using System.Windows.Forms;
using talteNor.Actions;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

internal sealed class SepaEditPaymentController
  : DialogControllerAsync<SepaEditPaymentController, SepaEditPaymentForm, SepaEditPaymentDataSource>
{
  private readonly SepaEditPaymentDataSource _dataSource;
  private readonly IZahlungsabgleichZahlungsausgangKonto _konto;

  public SepaEditPaymentController()
  {
  }

  private SepaEditPaymentController(IWin32Window parentForm, SepaEditPaymentDataSource dataSource,
    IZahlungsabgleichZahlungsausgangKonto konto)
  {
    _dataSource = dataSource;
    _konto = konto;
    ParentForm = parentForm;
  }

  internal static bool Run(IWin32Window parentForm, IZahlungsabgleichZahlungsausgang zahlungsausgang,
    IPaymentRecipientManager recipients, ReceiptInformation receipt, IZahlungsabgleichZahlungsausgangKonto konto)
  {
    var dataSource = new SepaEditPaymentDataSource(zahlungsausgang, recipients, receipt);
    return new SepaEditPaymentController(parentForm, dataSource, konto).ShowDialog() == DialogResult.OK;
  }

  /// <summary>
  /// Returns the instance built in Run rather than creating a new one, so every edit made in the
  /// form lands in the object Run created.
  /// </summary>
  protected override SepaEditPaymentDataSource CreateDatasource() => _dataSource;

  protected override SepaEditPaymentForm CreateForm()
  {
    var form = new SepaEditPaymentForm(_konto.Anzeigename);
    form.ActionSelectRecipient.Run += ActionSelectRecipientOnRun;
    ((ElementAction<ReceiptType, ReceiptType>)form.ActionOpenReceipt).Run += ActionOpenReceiptOnRun;
    return form;
  }

  private void ActionOpenReceiptOnRun(object sender, EventArgs e) => _dataSource.Receipt.Show(Form);

  private void ActionSelectRecipientOnRun(object sender, EventArgs e)
  {
    var recipient = SepaSelectRecipientController.Run(Form, _dataSource.Recipients);

    // A null result, such as a cancelled selection, leaves the current recipient name, IBAN and
    // BIC unchanged; otherwise all three are replaced together.
    if (recipient != null)
    {
      _dataSource.EmpfaengerName = recipient.Name;
      _dataSource.IBAN = recipient.IBAN;
      _dataSource.BIC = recipient.BIC;
    }
  }
}
