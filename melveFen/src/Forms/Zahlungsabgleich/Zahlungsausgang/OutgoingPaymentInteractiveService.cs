using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Database;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Identity.Abstractions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
	/// <summary>
	/// Service for interactive payment workflows that presents UI based on given parameters.
	/// </summary>
	internal sealed class OutgoingPaymentInteractiveService
	{
		private readonly IDatabaseConnection _connection;
		private readonly BenutzerKey _currentUser;

		public OutgoingPaymentInteractiveService(IDatabaseConnection connection, BenutzerKey currentUser)
		{
			_connection = connection;
			_currentUser = currentUser;
		}

		/// <summary>
		/// Pays an incoming invoice with a payment, shows GUI
		/// </summary>
		// true if payment is done, false, if payment process was aborted
		internal bool Pay(EingangsrechnungKey apInvoice, ZahlungKey payment, IWin32Window parentWindow = null)
		{
			// Checked before any data is read, so a user without the payments permission sees only
			// the missing-authorization message and the call reports false like an abort.
			if (!Rechte.Instance.CheckRecht(BenutzerRecht.ZahlungenAbwickeln))
			{
				DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMissingAccessAuthorization(BenutzerRecht.ZahlungenAbwickeln);
				return false;
			}

			var refundSource = new APInvoiceRefundsSource(apInvoice, payment, _currentUser);

			return Run(refundSource, parentWindow);
		}

		/// <summary>
		/// Returns true only when the user confirms the preview with OK; Cancel, closing the
		/// window, or an empty refund list all give false.
		/// </summary>
		private bool Run(IRefundsSource refundSource, IWin32Window parentWindow)
		{
			try
			{
				// Exit if no refunds where generateed
				using (var dialog = new ZahlungsausgangVorschauController(_connection.BeginSession(), refundSource, parentWindow))
				{
					if (dialog.ShowDialog() != DialogResult.OK)
					{
						return false;
					}

					// User has confirmed refunds
					return true;
				}
			}
			catch (AggregateException e)
			{
				// A single wrapped failure is rethrown on its own so callers see the real
				// exception type; several failures propagate as the AggregateException.
				if (e.InnerExceptions.Count == 1)
					throw e.InnerExceptions.First();
				throw;
			}
		}
	}
}
