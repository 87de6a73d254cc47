/*
 * Base class for FinTS bank clients built on the Galvira FinTS library. It resolves the account
 * and customer ID from the stored account info, chooses how an order is sent, and turns dialog
 * results into exceptions. A derived class calls Galvira_SelectAcctNo to set FinAcctKonto and
 * CustomerId, then ExecuteOrder(order, infoText). That method either hands the order to the
 * scripting interface or builds a FinBanking, interactive on the UI thread or non-interactive
 * otherwise. On the FinBanking path the code logs in only while the dialog is still in Init state,
 * sends the order, and then always ends the dialog and disposes the FinBanking. ExecuteDialog
 * wraps each library call with retries and error mapping.
 */
using System;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Verschlüsselung;
using prireTec.classes;
using lanvaFen.Logging;
using Galvira.FinTS;
using Galvira.FinTS.Forms;
using Galvira.FinTS.Online;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models
{
    internal abstract class FinTSGalviraBase : ZahlungsabgleichClient
    {
        #region Properties

        protected string CustomerId { get; set; }

        protected FinAcct FinAcctKonto { get; set; }

        protected FinContact FinContact { get; }
        
        /// <summary>
        /// A missing or empty password yields null, so an empty string is never handed to the
        /// library as PIN.
        /// </summary>
        protected string Pin => string.IsNullOrEmpty(CredentialData?.Passwort) ? null : CredentialData.Passwort;

        #endregion

        #region Felder

        private readonly FinAcctInfo _finAcctInfo;

        #endregion
        
        #region Konstruktoren

        protected FinTSGalviraBase(FinContact                finContact,
                                     FinAcctInfo               finAcctInfo,
                                     ICredentialData           credentialData,
                                     IZahlungsabgleichContext  context,
                                     ILogger                   logger)
            : base(credentialData, context, logger)
        {
            FinContact = finContact;
            _finAcctInfo = finAcctInfo;
            // The scripting docket starts with auto-close off; the scripting branch of
            // ExecuteOrder resets it from the debug option before each run.
            FinScript.AutoCloseDocket = false;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Calls action up to three times as long as the result asks for Retry, pausing one second
        /// after each Retry. The first non-retry result is checked in a fixed order: interaction
        /// codes, invalid PIN, evaluation of the last message, cancellation, and finally IsSuccess.
        /// Example: Retry, Retry, Success returns after the third call, while Retry three times
        /// ends in the error after the loop.
        /// </summary>
        protected void ExecuteDialog(Func<FinDialogResult> action)
        {
            var retryCount = 3;
            var result = (FinDialogResult)null;

            while (retryCount > 0)
            {
                retryCount--;
                result = action();
                Logger.Debug($"FinTS BeginDialog → Code: {result}, Code: {result.Code}, Text: {result.ErrorText}");

                if (result.Retry)
                {
                    Logger.Warning(ZahlungResources.FinTSGalviraBase_ExecuteDialog_Erneuter_Versuch_in_1_Sekunde);
					System.Threading.Thread.Sleep(1000);
					continue;
                }
                
                // A required PIN change is only logged; the result is still evaluated below.
                if (result.MustChangePin)
                {
                    Logger.Warning(ZahlungResources.FinTSGalviraBase_ExecuteDialog_PIN_Änderung_ist_notwendig_);
                }

                // Fehlerbehandlung
                switch (result.Code)
				{
					// These four codes mean the user has to act (app approval, TAN medium, TAN
					// method, TAN), so they surface as InteractionRequiredException instead of a
					// FinTS error. Codes not listed here fall through to the message check.
					case FinDialogResultCode.DecoupledTanRequired:
						throw new Exceptions.InteractionRequiredException(
							ZahlungResources.FinTSGalviraBase_ExecuteDialog_Decoupled_Informationen_benötigt__Freigabe_in_der_App_o_ä__);
					case FinDialogResultCode.TanMediaRequired:
						throw new Exceptions.InteractionRequiredException(
							ZahlungResources.FinTSGalviraBase_ExecuteDialog_TAN_Medium_benötigt);
					case FinDialogResultCode.TanProcessSelectionRequired:
						throw new Exceptions.InteractionRequiredException(
							ZahlungResources.FinTSGalviraBase_ExecuteDialog_TAN_Methode_benötigt);
					case FinDialogResultCode.TanRequired:
						throw new Exceptions.InteractionRequiredException(
							ZahlungResources.FinTSGalviraBase_ExecuteDialog_TAN_benötigt);
					case FinDialogResultCode.InvalidPin:
						// The credential status is marked Ungültig before throwing, here and for
						// the InvalidPin message result below.
						SetCredentialStatus(CredentialStatus.Ungültig);
						throw new FinTSInvalidCredentialsException(this.FinContact,
							string.Format(ZahlungResources.FinTSGalviraBase_ExecuteDialog_FinTS_Server_Status___0___Ungültige_PIN, result));
				}

				if (result.LastMessage != null)
				{
					// When a last message exists, every evaluated result other than Success
					// throws, with specific texts for the known cases. IsSuccess is therefore
					// reached only after a Success message or when there is no message.
					var messageResult = result.LastMessage.EvaluateMessageResult();
					switch (messageResult)
					{
						case FinMessageResult.RdhSignatureVerificationError:
							throw new FinTSErrorException(FinContact, string.Format(
								ZahlungResources.FinTSGalviraBase_ExecuteDialog_FinTS_SCA_Fehler__Bitte_aktivieren_Sie_in_den_Kontoeinstellungen_Strong_Customer_Authentification__SCA____0_,
								result));

						case FinMessageResult.TanMethodNotAllowed:
							throw new FinTSErrorException(FinContact, string.Format(
								ZahlungResources.FinTSGalviraBase_ExecuteDialog_FinTS_TAN_Fehler__Bitte_wählen_Sie_in_den_Kontoeinstellungen_einen_gültigen_TAN_Prozess___0_,
								result));

						case FinMessageResult.SignatureVerificationFailure:
							throw new FinTSErrorException(FinContact, string.Format(
								ZahlungResources.FinTSGalviraBase_ExecuteDialog_FinTS_Signatur_Fehler__führen_Sie_eine_Neusynchronisierung_des_Kontos_aus___0_,
								result));

						case FinMessageResult.IncorrectCustomerSystemId:
							throw new FinTSErrorException(FinContact, string.Format(
								ZahlungResources.FinTSGalviraBase_ExecuteDialog_FinTS_CustomerSystemId_Fehler__führen_Sie_eine_Neusynchronisierung_des_Kontos_aus___0_,
								result));

						case FinMessageResult.InvalidPin:
							SetCredentialStatus(CredentialStatus.Ungültig);
							throw new FinTSInvalidCredentialsException(this.FinContact,
								string.Format(ZahlungResources.FinTSGalviraBase_ExecuteDialog_FinTS_Server_Status___0___Ungültige_PIN, result));

						case FinMessageResult.Success:
							// Fall-through → dann unten "IsSuccess" prüfen
							break;

						default:
							throw new FinTSErrorException(FinContact, string.Format(
								ZahlungResources.FinTSGalviraBase_ExecuteDialog_FinTS_Allgemeiner_Fehler___0_,
								result));
					}
				}

				// Cancellation is checked before IsSuccess, so a cancelled dialog gives
				// OperationCanceledException rather than the general error.
				if (result.IsCancelled)
				{
					throw new OperationCanceledException(ZahlungResources
						.FinTSGalviraBase_ExecuteDialog_FinTS_Vorgang_abgebrochen_);
				}

				if (!result.IsSuccess)
				{
					throw new FinTSErrorException(FinContact, string.Format(
						ZahlungResources.FinTSGalviraBase_ExecuteDialog_FinTS_Allgemeiner_Fehler___0___Code___1___Text___2_,
						result, result.Code, result.ErrorText));
				}

				// Erfolg → return
				return;
			}

			// Wenn alle drei Versuche Retry ergaben:
			throw new FinTSErrorException(FinContact, string.Format(
				ZahlungResources.FinTSGalviraBase_ExecuteDialog_FinTS_Allgemeiner_Fehler__nach_3_Versuchen____0_,
				result));
        }
        
        /// <summary>
        /// Begins the dialog with CustomerId only in Init state and otherwise just reports the step
        /// as skipped. The library trace is logged line by line, blank lines dropped and each line
        /// indented by three spaces. On success this happens only with the debug option; on failure
        /// it always happens before the exception is rethrown.
        /// </summary>
        private void Login(FinBanking finBanking)
        {
            if (finBanking.State == FinDialogState.Init)
            {
                Logger.ProgressLog(ZahlungResources.FinTSGalviraBase_Login_Einloggen, 40);
                try
                {
                    ExecuteDialog(() => finBanking.BeginDialog(CustomerId));
                    if (GlobalOptions.ZahlungsabgleichGalviraDebug)
                    {
                        foreach (var line in finBanking.TraceText.Split('\n').Where(l => !string.IsNullOrWhiteSpace(l)).Select(l => "   " + l.TrimEnd()))
                        {
                            Logger.Debug(line);
                        }
                    }
                }
                catch (Exception)
                {
                    foreach (var line in finBanking.TraceText.Split('\n').Where(l => !string.IsNullOrWhiteSpace(l)).Select(l => "   " + l.TrimEnd()))
                    {
                        Logger.Debug(line);
                    }
                    Logger.Warning(ZahlungResources.FinTSGalviraBase_Login_Einloggen_fehlgeschlagen);
                    throw;
                }

                Logger.ProgressLog(ZahlungResources.FinTSGalviraBase_Login_Einloggen_erfolgreich, 50);
            }
            else
            {
                Logger.ProgressLog(ZahlungResources.FinTSGalviraBase_Login_Einloggen_übersprungen, 50);
            }
        }

        /// <summary>
        /// Takes ownership of finBanking. Whether login or sending succeeds or throws, the dialog
        /// is ended and the object disposed afterwards, so callers must not use it again.
        /// </summary>
        protected void ExecuteOrder(FinBanking finBanking, FinOrder order, string infoText)
        {
            try
            {
                Login(finBanking);
                SendOrder(finBanking, order, infoText);
            }
            finally
            {
                try
                {
                    // Errors while ending the dialog are swallowed so they neither replace an
                    // exception from Login or SendOrder nor stop Dispose from running.
                    finBanking?.TermDialog();
                }
                catch
                {
                    // ignore
                }
                finBanking?.Dispose();
            }
        }

        /// <summary>
        /// On any exception the message and the trace are logged, the trace only if present, and
        /// the exception is rethrown unchanged.
        /// </summary>
        private void SendOrder(FinBanking finBanking, FinOrder order, string infoText)
        {
            try
            {
                Logger.ProgressLog(string.Format(ZahlungResources.FinTSGalviraBase_SendOrder_Befehl_senden___0_, infoText), 50);
                ExecuteDialog(() => finBanking.SendOrder(order));
                Logger.ProgressLog(string.Format(ZahlungResources.FinTSGalviraBase_SendOrder_Befehl__0__erfolgreich_ausgeführt, infoText), 50);
                if (GlobalOptions.ZahlungsabgleichGalviraDebug)
                {
                    foreach (var line in finBanking.TraceText.Split('\n').Where(l => !string.IsNullOrWhiteSpace(l)).Select(l => "   " + l.TrimEnd()))
                    {
                        Logger.Debug(line);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Debug(e.Message);
                foreach (var line in finBanking?.TraceText?.Split('\n').Where(l => !string.IsNullOrWhiteSpace(l)).Select(l => "   " + l.TrimEnd()) ?? Enumerable.Empty<string>())
                {
                    Logger.Debug(line);
                }
                
                throw;
            }
        }

        /// <summary>
        /// Requires FinContact and FinAcctKonto and throws FinTSInvalidOperationException
        /// otherwise. FinAcctKonto is set by Galvira_SelectAcctNo, which must therefore run first.
        /// An empty CustomerId becomes null before use.
        /// </summary>
        protected void ExecuteOrder(FinOrder order, string infoText)
        {
            if (FinContact == null)
            {
                throw new FinTSInvalidOperationException(ZahlungResources.FinTSGalviraBase_ExecuteOrder_Bitte_wählen_Sie_einen_Bankkontakt_aus_der_Liste_);
            }
            if (FinAcctKonto == null)
            {
                throw new FinTSInvalidOperationException(ZahlungResources.FinTSGalviraBase_ExecuteOrder_Bitte_wählen_Sie_ein_Konto_aus_der_Liste__oder_geben_Sie_die_Kontonummer_ein_);
            }

            if (CustomerId == "")
            {
                CustomerId = null;
            }
            // In the scripting path the PIN is written onto FinContact and FinScriptSendOrder
            // performs the exchange, so the ExecuteDialog mapping above is not applied.
            if (GlobalOptions.ZahlungsabgleichGalviraUseScripting)
            {
                FinScript.AutoCloseDocket = !GlobalOptions.ZahlungsabgleichGalviraDebug;
                Logger.Information(ZahlungResources.FinTSGalviraBase_ExecuteOrder_Spezielle_Fehlerbehandlungsroutine_in_tOptions_gesetzt___nutze_Scripting_Schnittstelle);
                this.FinContact.PIN = Pin;
                FinScriptSendOrder.Execute(this.Context.ParentWindow, FinContact, order, CustomerId);
            }
            else
            {
                // Wenn der Aufrufer eine Benutzeroberfläche hat, können wir (Galvira) dem Benutzer Fragen stellen.
                if (Context.CanUseUi)
                {
                    // Creating the FinBanking with its input forms and the whole exchange run
                    // through SendToUiThread, so those forms can be shown to the user.
                    Context.SendToUiThread(() => ExecuteOrder(GetFinBankingInteractive(), order, infoText));
                }
                else // Nicht-interaktiver Modus
                {
                    ExecuteOrder(GetFinBankingNonInteractive(), order, infoText);
                }
            }
        }

        protected FinBanking GetFinBankingInteractive()
        {
            // Starts from the stored PIN and adds forms for credentials, TAN process and TAN
            // media; the first two are parented to Context.ParentWindow. Library output goes to
            // the logger through CommandlineDocket.
            var cm = new FinCredentialManager(new StoredPinContainer(this.Pin), new FinCredentialForm(Context.ParentWindow), new FinTanProcForm(Context.ParentWindow), new FinBankingTanMediaForm());
            return new FinBanking(this.FinContact, cm, new CommandlineDocket(Logger));
        }

        protected FinBanking GetFinBankingNonInteractive()
        {
            // Only the PIN is supplied here; no forms for user input are attached.
            var cm = new FinCredentialManager(this.Pin);
            return new FinBanking(this.FinContact, cm, new CommandlineDocket(Logger));
        }

        /// <summary>
        /// An empty account number clears FinAcctKonto, so ExecuteOrder would then refuse the
        /// order. An account found in the contact's UPD supplies both account and customer ID.
        /// Otherwise an account is built from the number, the fixed value "280" and the bank code,
        /// with the currency from the resources, and the contact's default customer ID is used.
        /// </summary>
        protected void Galvira_SelectAcctNo()
        {
            var acctNo = _finAcctInfo.AcctNo;

            if (string.IsNullOrEmpty(acctNo))
            {
                FinAcctKonto = null;
                return;
            }

            var acct = FinContact?.UPD?.FindAccount(acctNo);
            if (acct == null)
            {
                FinAcctKonto = new FinAcct(acctNo, "280", FinContact.BankCode)
                {
                    Currency = ZahlungResources.FinTSGalviraBase_Galvira_SelectAcctNo_EUR
                };
                CustomerId = FinContact?.DefaultCustID;
            }
            else
            {
                FinAcctKonto = acct.Acct;
                CustomerId = acct.CustID;
            }
        }
        
        /// <summary>
        /// Forwards each library docket entry to the progress log, for example "text (level: 2,
        /// sender: X)".
        /// </summary>
        private sealed class CommandlineDocket : IFinDocket
		{
			private readonly ILogger Logger;

			public CommandlineDocket(ILogger logger)
			{
				Logger = logger;
			}

			public void Append(string debugText, int eventLevel, string sender)
			{
				this.Logger.ProgressLog($"{debugText} (level: {eventLevel}, sender: {sender})");
			}
        }
    
    	/// <summary>
    	/// Keeps the PIN only in this object. SetStoredPin replaces it with the PIN the library
    	/// reports, so later GetStoredPin calls on the same FinBanking return the new value.
    	/// </summary>
    	private sealed class StoredPinContainer : IFinBankingPinStore
    	{
    		private string Pin;
    
    		public StoredPinContainer(string pin)
    		{
    			Pin = pin;
    		}
    
    		public void SetStoredPin(FinContact finContact, string possibleNewPin)
    		{
    			Pin = possibleNewPin;
    		}
    
    		public string GetStoredPin(FinContact finContact)
    		{
    			return Pin;
    		}
    	}

        #endregion
    }
}
