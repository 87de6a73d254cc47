/*
 * Supplies a placeholder outgoing-payment account shown as "<kein Anbieter>", which the preview
 * data source adds to every list item's choice of accounts. It has no module and keeps no data of
 * its own. Its name and description setters discard values. Editing through it only warns the user
 * and reports no change, and its validation always passes.
 */
using System.ComponentModel;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsausgang.UI
{
	/// <summary>
	/// Dummy Konto ("<kein Anbieter>").
	/// </summary>
	internal sealed partial class DummyZahlungsausgangKonto : IZahlungsabgleichZahlungsausgangKonto
	{
		/// <summary>
		/// One shared instance, appended to each item's account list by the preview data source.
		/// </summary>
		public static IZahlungsabgleichZahlungsausgangKonto Instance = new DummyZahlungsausgangKonto();

		public event PropertyChangedEventHandler PropertyChanged;

		public int Id { get; }
		public ZahlungsabgleichKontoEntity AccountEntity { get; }

		public string Identifikation => "Dummy Konto";
		public int ShortId => -1;
		/// <summary>
		/// The setters discard assigned values, so the name and description always read as empty.
		/// </summary>
		public string Bezeichnung { get => string.Empty; set { } }
		public string Beschreibung { get => string.Empty; set { } }
		public string Anzeigename => "<kein Anbieter>";

		public int InternerZahlungsartenschluesselUeberweisung { get; set; }
		public int InternerZahlungsartenschluesselLastschrift { get; set; }
		public int InternerZahlungsartenschluesselRueckbuchung { get; set; }

		public IZahlungsabgleichModul Modul => null;
		public bool Visible { get; set; }

		public bool AutomatischerAbgleichGesperrt { get; set; }
		public bool NeedsInteractionToReceiveTransactions => false;
		public bool CanHandleSepaTransactions => false;
		/// <summary>
		/// Returning true lets the preview data source's compatibility check accept this account
		/// whatever the primary account is.
		/// </summary>
		public bool CanHandleUnboundedTransactions => true;

		public override string ToString() => Anzeigename;

		public bool Bearbeiten(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichZahlungsausgang zahlungsausgang, IPaymentRecipientManager recipients, ReceiptInformation receipt, IZahlungsabgleichReferenzTransaktion referenzTransaktion)
		{
			// The user must pick a real provider first; returning false tells the preview
			// controller's Edit that the payment is unchanged, so the list item is left as it was.
			DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Um die Auszahlung zu bearbeiten muss ein Zahlungsanbieter gewählt werden", "Kein Zahlungsanbieter ausgewählt", MessageBoxButton.OK, MessageBoxIcon.Warning, false);
			return false;
		}

		/// <summary>
		/// Any request is accepted, with an empty reason.
		/// </summary>
		public bool Validiere(IZahlungsabgleichZahlungsausgangRequest request, out string reasonText)
		{
			reasonText = string.Empty;
			return true;
		}
	}
}
