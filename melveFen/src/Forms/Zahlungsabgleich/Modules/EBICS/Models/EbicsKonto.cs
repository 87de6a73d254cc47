/*
 * Represents an EBICS account connection for payment reconciliation, built from an EBICS contact
 * and one account info entry. Receiving logs the contact details, refuses non-interactive runs
 * when the security medium needs interaction, and fetches transactions through a new EbicsClient
 * for a range from a start date derived from the last booking up to now. Sending passes the
 * outgoing payments to a new EbicsClient and, if the result carries no message, stamps each
 * payment record with booking date, user and transaction id. Whether UI interaction is required
 * follows from the contact's security medium type via the extension methods.
 */
using System;
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.EBICS.Extensions;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
using CYLATRO.Shared.Extensions;
using lanvaFen.Logging;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.EBICS.Models
{
	/// <summary>
	/// Stellt einen von EBICS unterstützen Kontoanschluss zur Nutzung für den Zahlungsabgleich dar.
	/// </summary>
	internal class EbicsKonto : ZahlungsabgleichKonto<EbicsKonto, EbicsModul>, IZahlungsabgleichZahlungseingangKonto,
		IZahlungsabgleichZahlungsausgangKonto, IZahlungsabgleichAuthorisierungKonto
	{
		// EBICS-Vertrag
		private readonly EbicsContact _ebicsContact;

		// Kontodaten des EBICS-Vertrags
		private readonly EbicsAccountInfo _accountInfo;

		/// <summary>
		/// Fixed at construction and returned by both Identifikation and Bezeichnung.
		/// </summary>
		private readonly string _identifikation;

		public EbicsKonto(EbicsModul modul, EbicsContact ebicsContact, EbicsAccountInfo accountInfo,
			ZahlungsabgleichKontoEinstellungen accountData) :
			base(modul, ZahlungsabgleichModultyp.Ebics, accountData)
		{
			_accountInfo = accountInfo ?? throw new ArgumentNullException(nameof(accountInfo));
			_ebicsContact = ebicsContact ?? throw new ArgumentNullException(nameof(ebicsContact));
			// Example: an AcctNo that is empty or whitespace makes the IBAN the identification;
			// otherwise the account number is used even when an IBAN exists.
			_identifikation =
				string.IsNullOrWhiteSpace(accountInfo.AcctNo) ? accountInfo.IBAN : accountInfo.AcctNo;
		}

		public override string Beschreibung => _accountInfo.AccountHolder;

		public override string Bezeichnung => Identifikation;

		public bool HasCredentials => _ebicsContact.HasCredentials();

		/// <summary>
		/// Identifikation des Kontoanschlusses.
		/// </summary>
		public override string Identifikation => _identifikation;

		public override bool NeedsInteractionToReceiveTransactions => _ebicsContact.NeedsInteractionToReceiveTransactions();

		/// <inheritdoc />
		public bool NeedOutgoingPaymentsLock => _ebicsContact.SecurityMediumType != EbicsSecurityMediumType.USB_SECURITY_MEDIA;

		/// <summary>
		/// Empfängt die Umsätze des Kontoanschlusses.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="logger"></param>
		private IList<IZahlungsabgleichUmsatz> Empfange(IZahlungsabgleichContext context, IZahlungsabgleichLogger logger)
		{
			// Sets the module-wide IsDirty flag before anything is fetched, so it is set even if
			// the fetch later fails.
			ZahlungsabgleichModul.IsDirty = true;

			logger.ProgressLog(ZahlungResources.EbicsKonto_EmpfangeUmsaetze_Letzte_Zahlung_abfragen, 0);

			// The start date comes from the GetStartDateSinceLastBooking extension, called with 7
			// and 14; the end date is the current time.
			var startDate = this.GetStartDateSinceLastBooking(7, 14);
			var endDate = DateTime.Now;
			logger.ProgressLog(string.Format(ZahlungResources.EbicsKonto_EmpfangeUmsaetze_Initialisieren_gestartet___0__bis__1__, startDate, endDate), 10);

			// A new client is created per call, getting this account, the contact, the
			// pending-transactions setting, the credentials, the context and the logger.
			var client = new EbicsClient(this, _ebicsContact, this.VorgemerkteUmsatzeAbholen, CredentialData, context, logger);

			return client.Empfangen(startDate, endDate);
		}

		/// <summary>
		/// Gibt die kontodaten des EBICS-Vertrags aus.
		/// </summary>
		public EbicsAccountInfo AccountInfo => _accountInfo;
		

		/// <summary>
		/// Sendet <see cref="zahlungsausganguebersichtViewModels"/> über diesen Kontoanschluss.
		/// </summary>
		public void Senden(IList<ZahlungsausgangViewModel> zahlungsausganguebersichtViewModels, IZahlungsabgleichContext context, ZahlungsausgangLogger logger)
		{
			// Unlike Empfangen, which throws, sending in non-interactive mode only logs an error
			// and returns without sending.
			if (NeedsInteractionToReceiveTransactions && context.CanUseUi == false)
			{
				logger.Error(ZahlungResources.EbicsKonto_Senden_Kein_Senden_möglich_im_nicht_interaktiven_Modus);
				return;
			}

			logger.ProgressLog(ZahlungResources.EbicsKonto_Senden_Zahlungsausgang_gestartet___, 10);

			var client = new EbicsClient(this, _ebicsContact, this.VorgemerkteUmsatzeAbholen, CredentialData, context, logger);
			var sendeergebnis = client.Senden(zahlungsausganguebersichtViewModels, this.AccountData.SammelbuchungVerwenden);

			// A missing result or a non-blank message ends the send without updating any payment
			// record.
			if (sendeergebnis == null)
			{
				logger.Error(
					ZahlungResources
						.EbicsKonto_Senden_Zahlungsausgang_konnte_nicht_gesendet_werden__Kein_Sendeergebnis_);
				return;
			}

			if (!string.IsNullOrWhiteSpace(sendeergebnis.Meldung))
			{
				logger.Error(sendeergebnis.Meldung);
				return;
			}

			// speichere die notwendigen Ergebnisdaten
			logger.ProgressLog(ZahlungResources.EbicsKonto_Senden_Speichere_Ergebnis, 90);

			// One timestamp is shared by all payments of the batch.
			var datum = DateTime.Now;

			var benutzerId = BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer;

			foreach (var zahlung in zahlungsausganguebersichtViewModels)
			{
				// Each record is loaded for update and saved on its own, in list order.
				var bookedZahlungsabgleich =
					cylatroZahlungsabgleichausgangBase.CreateForUpdate(zahlung.ZahlungsabgleichAusgangId);
				bookedZahlungsabgleich.dBuchungsdatum = datum;
				bookedZahlungsabgleich.kBuchungsbenutzer = benutzerId;
				// A null transaction id is stored as an empty string.
				bookedZahlungsabgleich.cTransaktionID = sendeergebnis.TransaktionsId ?? string.Empty;
				bookedZahlungsabgleich.Save();
			}

			logger.ProgressLog(ZahlungResources.EbicsKonto_Senden_Zahlungsausgang_erfolgreich, 100);
		}

		public IList<IZahlungsabgleichUmsatz> Empfangen(IZahlungsabgleichContext context, IZahlungsabgleichLogger logger)
		{
			// Contact and account details are logged before the interaction check, so they appear
			// even when the call then throws.
			logger.Debug(_ebicsContact.LoggingInfo(_accountInfo?.Yield() ?? new List<EbicsAccountInfo>()));

			if (NeedsInteractionToReceiveTransactions && context.CanUseUi == false)
			{
				// Throws instead of returning an empty list, so a caller can distinguish a skipped
				// fetch from one that found no transactions.
				throw new InteractionRequiredException(this);
			}

			return Empfange(context, logger);
		}
	}
}
