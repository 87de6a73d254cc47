/*
 * Starts the interactive refund dialog for four kinds of refund: cancelling an order, refunding an
 * overpayment on a payment or on an order, and refunding an invoice correction. Each entry point
 * first checks the current user's right to make payouts. If the right is missing, it shows the
 * missing-authorization message and returns false without opening anything. Otherwise it builds
 * the matching refund source from the key and the user given to the constructor and hands it to
 * Run. Run opens a database session, shows the payout preview dialog modally and returns its
 * outcome.
 */
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI;
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
    internal sealed class RefundInteractiveService
    {
        private readonly IDatabaseConnection _connection;
        private readonly BenutzerKey _currentUser;

        public RefundInteractiveService(IDatabaseConnection connection, BenutzerKey currentUser)
        {
            _connection = connection;
            _currentUser = currentUser;
        }

        internal bool Cancel(VerkaufAuftragKey order, IWin32Window parentWindow = null)

        {
            // The same right is checked in every public entry point, so no refund source or
            // session is created for a user who lacks it.
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.ZahlungsabgleichAuszahlung))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(
                    BenutzerRecht.ZahlungsabgleichAuszahlung);
                return false;
            }

            var refundSource = new OrderCancellationRefundsSource(order, _currentUser);
            return Run(refundSource, parentWindow);
        }

        /// <summary>
        /// Returns true only when the dialog closes with DialogResult.OK; Cancel or any other
        /// result gives false.
        /// </summary>
        private bool Run(IRefundsSource refundSource, IWin32Window parentWindow)
        {
            try
            {
                // A new session is opened on every run, and the controller is disposed when the
                // dialog returns or throws.
                using var refundWizardControl = new ZahlungsausgangVorschauController(_connection.BeginSession(), refundSource, parentWindow);
                return refundWizardControl.ShowDialog() == DialogResult.OK;
            }
            catch (AggregateException ex)
            {
                // An AggregateException that wraps exactly one exception is unwrapped, so callers
                // catch the real exception type. With two or more inner exceptions, the aggregate
                // is rethrown unchanged.
                if (ex.InnerExceptions.Count == 1)
                {
                    throw ex.InnerExceptions.First();
                }

                throw;
            }
        }

        public bool RefundOverpayment(ZahlungsabgleichUmsatzKey payment, IWin32Window parentWindow = null)

        {
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.ZahlungsabgleichAuszahlung))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(
                    BenutzerRecht.ZahlungsabgleichAuszahlung);
                return false;
            }

            var refundSource = new PaymentOverpaymentRefundsSource(payment, _currentUser);
            return Run(refundSource, parentWindow);
        }

        internal bool RefundOverpayment(VerkaufAuftragKey order, IWin32Window parentWindow = null)

        {
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.ZahlungsabgleichAuszahlung))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(
                    BenutzerRecht.ZahlungsabgleichAuszahlung);
                return false;
            }

            var refundSource = new OrderOverpaymentRefundsSource(order, _currentUser);
            return Run(refundSource, parentWindow);
        }

        internal bool Refund(GutschriftKey invoiceCorrection, IWin32Window parentWindow = null)

        {
            if (!Rechte.Instance.CheckRecht(BenutzerRecht.ZahlungsabgleichAuszahlung))
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(
                    BenutzerRecht.ZahlungsabgleichAuszahlung);
                return false;
            }

            var refundSource = new InvoiceCorrectionRefundsSource(invoiceCorrection, _currentUser);
            return Run(refundSource, parentWindow);
        }
    }
}
