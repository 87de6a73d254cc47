/*
 * Shows a modal dialog for editing an outgoing payment that is an Amazon Pay refund. Run builds
 * the data source from the payment, passes it into a private controller instance and reports
 * whether the dialog closed with OK. The base dialog controller then obtains that same data source
 * through CreateDatasource and the form through CreateForm. The form's open-dashboard action opens
 * the payment-details page for the refund's reference transaction in the default browser, and any
 * failure there is shown as an error message rather than propagated.
 */
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.UI.Edit
{
    internal sealed class AmazonPayEditRefundController
        : melveFen.Classes.DialogControllerAsync<
            AmazonPayEditRefundController,
            AmazonPayEditRefundForm,
            AmazonPayEditRefundDataSource>
    {
        /// <summary>
        /// Built in Run before the dialog opens and handed back unchanged by CreateDatasource, so
        /// the form edits the very object Run created.
        /// </summary>
        private readonly AmazonPayEditRefundDataSource _dataSource;
        private readonly AmazonPayKonto _konto;

        public AmazonPayEditRefundController()
        {
        }

        private AmazonPayEditRefundController(
            IWin32Window parentForm,
            AmazonPayEditRefundDataSource dataSource,
            AmazonPayKonto konto)
        {
            _dataSource = dataSource;
            _konto = konto;

            ParentForm = parentForm;
        }

        internal static bool Run(
            IWin32Window parentForm,
            melveFen.Forms.Zahlungsabgleich.Interfaces.IZahlungsabgleichZahlungsausgang zahlungsausgang,
            AmazonPayKonto konto)
        {
            var dataSource = new AmazonPayEditRefundDataSource(zahlungsausgang);
            var controller = new AmazonPayEditRefundController(parentForm, dataSource, konto);
            var dialogResult = controller.ShowDialog();

            // Any other result, such as Cancel or closing the window, returns false.
            return dialogResult == DialogResult.OK;
        }

        protected override AmazonPayEditRefundDataSource CreateDatasource()
            => _dataSource;

        protected override AmazonPayEditRefundForm CreateForm()
        {
            var form = new AmazonPayEditRefundForm();
            // The handler reads the data source's reference transaction ID at click time, so the
            // page reflects the value current when the action runs.
            form.ActionOpenDashboard.Run += ActionOpenDashboard_Run;

            return form;
        }

        private void ActionOpenDashboard_Run(object? sender, EventArgs e)
        {
            try
            {
                // UseShellExecute lets the operating system open the address with the default
                // browser instead of treating it as an executable to start.
                Process.Start(
                    new ProcessStartInfo
                    {
                        FileName = $"https://sellercentral-europe.amazon.com/external-payments/pmd/payment-details?orderReferenceId={_dataSource.ReferenzTransactionId}",
                        UseShellExecute = true
                    }
                );
            }
            catch (Exception exception)
            {
                // Any exception from starting the process is caught and shown through the message
                // window service resolved from the DI container, so the dialog stays open.
                CYLATRO.Infrastructure.Ioc.DiContainer
                    .Instance
                    .GetInstance<CYLATRO.Wawi.Contracts.Windows.IMessageWindowService>()
                    .ShowMessage(
                        exception.Message,
                        "Browser konnte nicht geöffnet werden",
                        MessageBoxButton.OK,
                        MessageBoxIcon.Error
                    );
            }
        }
    }
}
