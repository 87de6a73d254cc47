/*
 * Shows a preview of refunds produced by an IRefundsSource and saves them as outgoing payments.
 * Building the data source loads the refunds at once and fails if there are none. Each refund
 * becomes a list item holding its own account and a sorted list of compatible accounts plus the
 * placeholder account. The controller wires the form's edit and delete actions to change those
 * items in place. Saving first checks every item's status, then writes all remaining items in one
 * gateway call. The controller owns the connection it is given and disposes it with the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using prireTec;
using talteNor.Actions;
using CYLATRO.Domain.Base;
using CYLATRO.Shared.Extensions;
using prireTec.Collections;
using CYLATRO.Shared.Exceptions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI
{
	/// <summary>
	/// Form to manage refunds, as payment advice.
	/// </summary>
	public class ZahlungsausgangVorschauController : DialogControllerAsync<ZahlungsausgangVorschauController, ZahlungsausgangVorschauForm, ZahlungsausgangVorschauDataSource>, IDisposable
	{
		/// <summary>
		/// Kept so Edit can use the form as the owner of the edit context and Dispose can release
		/// it.
		/// </summary>
		private ZahlungsausgangVorschauForm _form;
		private readonly IRefundsSource _refundsSource;
		/// <summary>
		/// Owned here: Dispose disposes it, and the interactive payment service passes a freshly
		/// begun session.
		/// </summary>
		private readonly IDatabaseConnection _connection;

		public ZahlungsausgangVorschauController()
		{
		}

		internal ZahlungsausgangVorschauController(IDatabaseConnection connection, IRefundsSource refundsSource, IWin32Window parent)
		{
			_connection = connection;
			ParentForm = parent;
			_refundsSource = refundsSource;
		}

		protected override ZahlungsausgangVorschauDataSource CreateDatasource()
		{
			// This constructor queries the refunds immediately and throws
			// NoRefundsPossibleException when there are none.
			return new ZahlungsausgangVorschauDataSource(_connection, _refundsSource);
		}

		protected override ZahlungsausgangVorschauForm CreateForm()
		{
			_form = new ZahlungsausgangVorschauForm();

			_form.ActionEdit.Run += Edit;
			_form.ActionDelete.Run += Delete;

			return _form;
		}

		protected override DialogResult ShowDialog(Form form, bool doNotActuallyShowDialog = false)
		{
			// Do not show dialog if source is empty
			if (!DataSource.Items.Any())
			{
				// Returning Cancel without showing the form makes callers such as Pay report that
				// nothing was paid.
				this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage("Es wurden keine erstattbaren Zahlungen gefunden.", false);
				return DialogResult.Cancel;
			}

			return base.ShowDialog(form, doNotActuallyShowDialog);
		}

		/// <summary>
		/// Removed items are not saved, because SyncToDatabase writes only what remains in Items.
		/// </summary>
		private void Delete(object sender, ActionRunEventArgs<ZahlungsausgangVorschauListViewItem> args)
		{
			// Remove selected item from list
			DataSource.Items.Remove(args.Element);
		}

		private void Edit(object sender, ActionRunEventArgs<ZahlungsausgangVorschauListViewItem> args)
		{
			var listViewItem = args?.Element;
			var account = listViewItem?.Konto;

			if (listViewItem == null || account == null)
				return;

			var zahlungsabgleichContext = new ZahlungsabgleichContext(true, _form, null);

			// Bearbeiten edits a copy, so a cancelled edit, or one through the placeholder
			// account, leaves the list item untouched.
			var zahlungsausgang = listViewItem.Copy();

			var transaktionGateway = new ZahlungsabgleichTransaktionGateway(_connection);
			// A missing incoming-transaction id becomes 0, and then no reference transaction is
			// looked up.
			var referenzTransaktionId = zahlungsausgang.ZahlungsabgleichUmsatzEingangId ?? 0;
			var referenzTransaktion = referenzTransaktionId == 0 ? null : transaktionGateway.FindById(referenzTransaktionId).ToReferenzTransaktion();

			var recipients = new PaymentRecipientManager(_connection, zahlungsausgang);
			var receipt = new ZahlungsabgleichReceiptGateway(_connection).FindByZahlungsausgang(zahlungsausgang);

			using (var logger = LoggerFactory.CreateForCredentialManagerGui())
			{
				var credentialManager = new ZahlungsabgleichCredentialManager(account.Modul, logger);

				if (!account.Bearbeiten(credentialManager, zahlungsabgleichContext, zahlungsausgang, recipients, receipt, referenzTransaktion))
				{
					// Zahlung hat sich nicht geändert
					return;
				}

				// Only a confirmed edit copies the changed values back and raises the refresh
				// notification.
				listViewItem.CopyFrom(zahlungsausgang);
				DataSource.Refresh();
			}
		}

		public void Dispose()
		{
			_form?.Dispose();
			_connection?.Dispose();
		}
	}
	
	public class ZahlungsausgangVorschauDataSource : NotificationObject, ICanSaveToDatabase
	{
		private readonly IDatabaseConnection _connection;
		private readonly IList<IZahlungsabgleichZahlungsausgang> _refunds;

		internal ZahlungsausgangVorschauDataSource(IDatabaseConnection connection, IRefundsSource refundSource)
		{
			_connection = connection;
				
			// A null or empty result aborts construction of the data source.
			_refunds = refundSource.GetRefunds(connection);

			if (_refunds == null || !_refunds.Any())
				throw new NoRefundsPossibleException();

			// All known outgoing-payment accounts, fetched once and then filtered for each refund.
			var accounts = KontoRepository.Instance.GetKonten()
				.OfType<IZahlungsabgleichZahlungsausgangKonto>()
				.ToList();

			// The item's own account is null when the id is unknown or the account isn't an
			// outgoing-payment account; its choices are the compatible accounts plus the
			// placeholder, ordered by display name.
			Items = new BindingList<ZahlungsausgangVorschauListViewItem>(
				_refunds.Select(refund =>
				{
					// GetKonto may return an account that does not implement the outgoing-account
					// interface, which leaves the account null, as does an unknown id.
					var account = KontoRepository.Instance.GetKonto(refund.ZahlungsabgleichKontoId) as IZahlungsabgleichZahlungsausgangKonto;

					return new ZahlungsausgangVorschauListViewItem(
						refund,
						account,
						accounts
							.Where(acc => IsCompatibleAccount(acc, account))
							.Concat(new[] { DummyZahlungsausgangKonto.Instance })
							.OrderBy(acc => acc.Anzeigename)
							.ToList()
					);
				}
			).ToList()
			);
		}

		
		/// <summary>
		/// Example: with a null primary account, only candidates that allow unbounded transactions
		/// pass. With a SEPA primary account, a SEPA candidate passes even if it doesn't allow
		/// unbounded transactions.
		/// </summary>
		private static bool IsCompatibleAccount(IZahlungsabgleichZahlungsausgangKonto accountCandidate,
			IZahlungsabgleichZahlungsausgangKonto primaryAccount)
		{
			// Accounts are always compatible if they are the same
			if (Equals(accountCandidate, primaryAccount))
				return true;

			// If both accounts are SEPA, they are compatible
			if (primaryAccount != null && primaryAccount.CanHandleSepaTransactions && accountCandidate.CanHandleSepaTransactions)
				return true;
			// Otherwise check if account candidtate allows for unbounded transactions
			else
				return accountCandidate.CanHandleUnboundedTransactions;
		}

		internal BindingList<ZahlungsausgangVorschauListViewItem> Items { get; }

		public void Refresh()
		{
			// Raises a property-change notification named "Refresh" after an item has been edited
			// in place.
			OnPropertyChanged("Refresh");
		}

		public void SyncToDatabase()
		{
			// Validate before syncing
			var errors = new StringBuilder();
			// One-based, so the error list numbers entries in the order they appear in Items.
			int iPosition = 1;

			foreach (var item in Items)
			{
				if (item.Status != ZahlungsausgangVorschauListViewItemStatus.Ok)
				{
					errors.AppendLine($"  * Eintrag #{iPosition}: {item.StatusText}");
				}

				iPosition++;
			}

			// If any certain error occured, stop synching process
			if (errors.Length > 0)
			{
				// Thrown before any write, so nothing is saved while any item's status is not Ok.
				throw new SolvableException("Fehler beim Überprüfen der Daten", "Vor dem Speichern müssen folgende Fehler behoben werden: " + Environment.NewLine + errors.ToString());
			}

			// Writes through a new session on the same connection, recorded under the currently
			// logged-in user's key.
			using (var gateway = new ZahlungsabgleichZahlungsausgangGateway(_connection.BeginSession(), new(BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer)))
			{
				gateway.Create(Items.Select(item => item.Zahlungsausgang).ToList());
			}
		}
	}

	internal sealed class NoRefundsPossibleException : Exception
	{
		public NoRefundsPossibleException() : base("Es konnten keine Erstattungen erzeugt werden.")
		{
		}
	}
}
