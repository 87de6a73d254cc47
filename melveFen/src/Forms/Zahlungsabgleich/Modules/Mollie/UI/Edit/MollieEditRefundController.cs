/*
 * Shows the edit dialog for a Mollie refund. From there the user can reload the refunded and open
 * amounts of the referenced payment from Mollie, or open that payment in the Mollie dashboard. Run
 * builds the data source from the outgoing payment and creates the controller through the private
 * constructor. It reports whether the dialog closed with OK. CreateForm hooks up the form's two
 * actions, and both read ReferenzTransactionId from that shared data source.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.UI.Edit;

internal sealed class MollieEditRefundController : DialogControllerAsync<MollieEditRefundController,
    MollieEditRefundForm, MollieEditRefundDataSource>
{
    private readonly MollieEditRefundDataSource _dataSource;

    private readonly MollieKonto _konto;

    /// <summary>
    /// This constructor leaves _dataSource and _konto unset; only the path through Run fills them.
    /// </summary>
    public MollieEditRefundController()
    {
    }

    private MollieEditRefundController(IWin32Window parentForm, MollieEditRefundDataSource dataSource, MollieKonto konto)
    {
        _dataSource = dataSource;
        _konto = konto;
        ParentForm = parentForm;
    }

    internal static bool Run(IWin32Window parentForm, IZahlungsabgleichZahlungsausgang zahlungsausgang,
        MollieKonto konto)
    {
        var dataSource = new MollieEditRefundDataSource(zahlungsausgang);

        var controller = new MollieEditRefundController(parentForm, dataSource, konto);
        return controller.ShowDialog() == DialogResult.OK;
    }

    protected override MollieEditRefundDataSource CreateDatasource()
    {
        // Returns the instance created in Run, so the form and the live refresh work on the same
        // object.
        return _dataSource;
    }

    protected override MollieEditRefundForm CreateForm()
    {
        var form = new MollieEditRefundForm();

        form.ActionLiveRefresh.Run += ActionLiveRefresh_Run;
        form.ActionOpenDashboard.Run += ActionOpenDashboard_Run;

        return form;
    }

    private void ActionOpenDashboard_Run(object sender, EventArgs e)
    {
        try
        {
            // The transaction ID is appended to the dashboard payment path. UseShellExecute must
            // be true for a URL to open in the default browser, because on .NET Core it defaults
            // to false.
            Process.Start(new ProcessStartInfo
            {
                FileName = "https://my.mollie.com/dashboard/payments/" + _dataSource.ReferenzTransactionId,
                UseShellExecute = true
            });
        }
        catch (Exception exception)
        {
            // A failure to start the browser is shown to the user, not rethrown.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Browser konnte nicht geöffnet werden: " + exception.Message);
        }
    }

    private void ActionLiveRefresh_Run(object sender, EventArgs e)
    {
        LiveRefresh();
    }

    private void LiveRefresh()
    {
        // Builds a diagnostic logger on a new list for this single fetch.
        var logger = LoggerFactory.CreateDiagnosticLogger(new System.Collections.Generic.List<string>());

        // The request starts here, before HandleTask shows its progress window.
        var task = _konto.GetPaymentDetailAsync(_dataSource.ReferenzTransactionId, logger);

        try
        {
             this.GetDependencyResolver().GetInstance<IMessageWindowService>().HandleTask(task,
                "Daten werden abgerufen",
                "Bitte haben Sie einen Augenblick Geduld, während die Daten von Mollie abgerufen werden");

            // Result blocks until the task completes. A faulted task throws here and is handled by
            // the catch below.
            var paymentInfo = task.Result;
            // Chargebacks and refunds count together as refunded, so 5 charged back plus 20
            // refunded gives 25.
            _dataSource.ReferenzBetragErstattet =
                (decimal)paymentInfo.Payment.AmountChargedBack + (decimal)paymentInfo.Payment.AmountRefunded;
            _dataSource.ReferenzBetragOffen = (decimal)paymentInfo.Payment.AmountRemaining;
        }
        catch (Exception exception)
        {
            // Any error is shown in an error dialog. The amounts keep their earlier values if the
            // fetch fails.
            this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowError(exception);
        }
    }
}
