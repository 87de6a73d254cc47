using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.Refunds;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Identity.Abstractions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang
{
	/// <summary>
	/// A service for creating refunds/payment advices.
	/// </summary>
	public sealed class RefundService
	{
		private readonly IDatabaseConnection _connection;
		private readonly BenutzerKey _currentUser;

		public RefundService(IDatabaseConnection connection, BenutzerKey currentUser)
		{
			_connection = connection;
			_currentUser = currentUser;
		}

		/// <summary>
		/// Whether or not refunds can be created based on given refunds.
		/// </summary>
		public static bool CanCreateRefunds(IList<IZahlungsabgleichZahlungsausgang> refunds)
		{
			// An empty list counts as creatable, so a caller cannot tell "nothing to refund" from
			// "refund possible" by this result alone.
			if (refunds.Count == 0)
				return true;

			// A refund whose ZahlungsabgleichKontoId is 0 has no payment account; one refund with
			// an account is enough to allow creation.
			return refunds.Any(refund => refund.ZahlungsabgleichKontoId != 0);
		}

		/// <summary>
		/// Whether Order can be canceled/refunded. 
		/// Any order may be canceled if at least one refund is possible, otherwise the order can not be canceled.
		/// </summary>
		public bool CanCancel(VerkaufAuftragKey order)
		{
			using (var session = _connection.BeginSession())
			using (var batch = session.BeginBatch())
			{
				var refundsSource = new OrderCancellationRefundsSource(order, _currentUser);

				return CanCreateRefunds(refundsSource.GetRefunds(batch));
			}
		}

		/// <summary>
		/// Cancels/refunds the order by creating refunds for its incoming payments.
		/// Returns false if there is nothing to refund.
		/// </summary>
		public bool Cancel(VerkaufAuftragKey order)
		{
			// Unlike the interactive path, a missing permission throws instead of showing a
			// message.
			if (!Rechte.Instance.CheckRecht(BenutzerRecht.ZahlungenAbwickeln))
				throw new Exception("Fehlende Nutzerrechte");

			// User may cancel/refund orders if there are incoming payments
			using (var session = _connection.BeginSession())
			using (var batch = session.BeginBatch())
			{
				var refundsSource = new OrderCancellationRefundsSource(order, _currentUser);

				var refunds = refundsSource.GetRefunds(batch);
				if (refunds.Count == 0)
					return false;

				// Same rule as CanCreateRefunds, but here it is reached only for a non-empty list,
				// so failing it throws rather than allowing creation.
				if (!refunds.Any(refund => refund.ZahlungsabgleichKontoId != 0))
					throw new Exception("Zahlung kann nicht erzeugt werden, da die Zahlung nicht mehr in Zahlungsabgleich (F7) enthalten ist.");

				// Refunds are created in the same batch they were read from, without showing the
				// preview dialog.
				using (var gateway = new ZahlungsabgleichZahlungsausgangGateway(batch, _currentUser))
				{
					gateway.Create(refunds);
				}

				return true;
			}
		}
	}
}
