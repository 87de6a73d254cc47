/*
 * Shows a modal dialog for editing an outgoing payment that refers to an earlier transaction and a
 * receipt. Run builds the data source and a controller holding it, and returns true only when the
 * dialog closes with OK. CreateForm titles the form with the account's display name and wires the
 * recipient picker, the receipt viewer and the save handler, which all read or change that one
 * data source.
 */
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using talteNor.Actions;
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common.UI.Edit;

internal sealed class SepaEditRefundController : DialogControllerAsync<SepaEditRefundController, SepaEditRefundForm, SepaEditRefundDataSource>
{
    private readonly SepaEditRefundDataSource _dataSource;
    private readonly IZahlungsabgleichZahlungsausgangKonto _konto;

    public SepaEditRefundController()
    {

    }

    private SepaEditRefundController(
        IWin32Window parentForm,
        SepaEditRefundDataSource dataSource,
        IZahlungsabgleichZahlungsausgangKonto konto)
    {
        _dataSource = dataSource;
        _konto = konto;

        ParentForm = parentForm;
    }

    internal static bool Run(
        IWin32Window parentForm,
        IZahlungsabgleichZahlungsausgang zahlungsausgang,
        IPaymentRecipientManager recipients,
        ReceiptInformation receipt,
        IZahlungsabgleichReferenzTransaktion referenzTransaktion,
        IZahlungsabgleichZahlungsausgangKonto konto)
    {
        var dataSource = new SepaEditRefundDataSource(zahlungsausgang, recipients, receipt, referenzTransaktion);
        var controller = new SepaEditRefundController(parentForm, dataSource, konto);
        return controller.ShowDialog() == DialogResult.OK;
    }

    /// <summary>
    /// Hands the base class the data source built in Run instead of creating a new one, so the
    /// handlers below work on the instance Run filled.
    /// </summary>
    protected override SepaEditRefundDataSource CreateDatasource()
    {
        return _dataSource;
    }

    protected override SepaEditRefundForm CreateForm()
    {
        var form = new SepaEditRefundForm(_konto.Anzeigename);

        form.ActionSelectRecipient.Run += ActionSelectRecipientOnRun;
        form.ActionOpenReceipt.Run += ActionOpenReceiptOnRun;
        form.SaveClicked += SaveClicked;

        return form;
    }

    private void SaveClicked(object? sender, EventArgs e)
    {
        // Only the IBAN and BIC checks can block saving; a finding with severity 1 or lower passes
        // without any message.
        if (!_dataSource.IsValid(out var reason))
        {
            // Setting DialogResult back to None keeps the modal dialog open, so the user can
            // correct the entry after reading the reason.
            Form.DialogResult = DialogResult.None;
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(reason, ZahlungResources.ZahlungsausgangVorschauDataSource_SyncToDatabase_Beim_Speichern_des_Zahlungsausgangs_ist_ein_Fehler_aufgetreten);
            return;
        }
    }

    private void ActionOpenReceiptOnRun(object? sender, EventArgs e)
    {
        _dataSource.Receipt.Show(Form);
    }

    private void ActionSelectRecipientOnRun(object? sender, EventArgs e)
    {
        var recipient = SepaSelectRecipientController.Run(Form, _dataSource.Recipients);
        // A null result leaves name, IBAN and BIC as they were; otherwise all three are replaced
        // together, so an older BIC is not kept beside a new IBAN.
        if (recipient != null)
        {
            _dataSource.EmpfaengerName = recipient.Name;
            _dataSource.IBAN = recipient.IBAN;
            _dataSource.BIC = recipient.BIC;
        }
    }
}
