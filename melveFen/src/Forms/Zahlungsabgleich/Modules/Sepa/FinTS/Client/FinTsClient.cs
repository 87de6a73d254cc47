/*
 * Runs FinTS orders for one bank account: statement downloads as SWIFT or camt data, and outgoing
 * SEPA credit transfers. The constructor resolves the account and customer ID from the contact's
 * UPD. Each public request builds an order, and ExecuteOrder sends it through the scripting
 * interface, through an interactive FinBanking on the UI thread, or through a non-interactive one.
 * The banking paths log in, send the order, and then always end and dispose the FinBanking, so
 * each instance serves a single order. ExecuteDialog drives every dialog step, and the _retry flag
 * links the secure-vault button on the PIN form to one repeated attempt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using Galvira.FinTS;
using Galvira.FinTS.Forms;
using Galvira.FinTS.Online;
using Galvira.Sepa;
using Galvira.Swift;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.Client;

internal class FinTsClient
{
    private readonly ILogger         _logger;
    private readonly IZahlungsabgleichContext _context;
    /// <summary>
    /// Set when the secure-vault button has supplied a PIN, and cleared before each attempt. While
    /// it is true, a cancelled order returns false instead of throwing, and a FinBanking created
    /// then gets a disabled vault button.
    /// </summary>
    private          bool            _retry;
    /// <summary>
    /// Backing field for Pin; it holds either null or trimmed, non-blank text.
    /// </summary>
    private          string?         _pin;

    /// <summary>
    /// Only read by SendPayments, and only when more than one payment is sent: true requests batch
    /// booking, false requests single bookings.
    /// </summary>
    public bool UseBatchBookings { get; set; } = true;

    /// <summary>
    /// Erstellt einen Client für ein FinTS Konto
    /// </summary>
    /// <param name="contact">FinTS Bankkontakt</param>
    /// <param name="accountNo">Kontonummer (wird für Neuanlage berücksichtigt, ansonsten bevorzugt die UPD)</param>
    /// <param name="context">siehe <see cref="IZahlungsabgleichContext"/></param>
    public FinTsClient(FinContact contact, string accountNo, IZahlungsabgleichContext context, ILogger logger)
    {
        // Null and empty account numbers are both rejected, each with ArgumentNullException.
        if (string.IsNullOrEmpty(accountNo))
        {
            throw new ArgumentNullException(nameof(accountNo));
        }

        _logger  = logger;
        _context = context;
        Contact  = contact;

        // Runs after Contact is assigned because the lookup reads it; it fills Account and
        // CustomerId.
        SelectAccount(accountNo);
    }

    /// <summary>
    /// true: enthält das Log von `FinBanking` Datei- und Zeilenangaben, wobei Variablenwerte eingefügt werden.
    ///
    /// Andernfalls enthält das Log Datei- und Zeilenangaben für die Quellanweisungen.
    /// Zum Beispiel:
    /// 100:{NoAcct}
    ///
    /// Wird im Debugmodus genutzt
    /// </summary>
    public bool UseDebug { get; set; }

    /// <summary>
    /// Gibt an, ob die Scriptingschnittstelle genutzt werden soll, diese bietet eine eingebaute
    /// Fehlerbehandlung und geht ohne Benutzerinteraktion aus
    /// </summary>
    public bool UseScripting { get; set; }

    /// <summary>
    /// Pin um sich gegen das Bankkonto zu authentifizieren
    /// </summary>
    public string? Pin
    {
        get => _pin;
        // Blank or whitespace-only input clears the PIN; otherwise surrounding whitespace is
        // removed, so " 1234 " is stored as "1234".
        set => _pin = string.IsNullOrWhiteSpace(value)
                          ? null
                          : value.Trim();
    }

    /// <summary>
    /// Customer ID welche aus der UPD importiert wurde
    /// </summary>
    public string? CustomerId { get; set; }

    /// <summary>
    /// Importiertes Bankkonto falls eine UPD verfügbar ist
    /// </summary>
    public FinAcct? Account { get; set; }

    /// <summary>
    /// FinTS Kontakt
    /// </summary>
    public FinContact Contact { get; }

    /// <summary>
    /// Calls action and interprets the dialog result, looping until it succeeds or throws. Only
    /// results flagged Retry use up the budget of three attempts; a wait or a payee confirmation
    /// resets it to three. Codes that need interaction throw InteractionRequiredException, invalid
    /// PINs throw FinTsInvalidCredentialsException, and other failures throw FinTsErrorException.
    /// order is needed only when the server asks for payee verification.
    /// </summary>
    protected void ExecuteDialog(FinBanking            finBanking,
                                 Func<FinDialogResult> action,
                                 FinOrder?             order = null)
    {
        FinDialogResult? lastResult = null;
        // Example: three Retry results in a row take the counter from 3 to 0, the loop ends, and
        // the final exception names the last result.
        int retry = 3;
        while (retry > 0)
        {
            retry--;
            lastResult = action();
            _logger.Debug($"FinTS-Server Status: {lastResult}, Code: {lastResult.Code}, Text: {lastResult.ErrorText}");

            // A Retry result skips every later check and repeats the same action after one second,
            // using up one attempt.
            if (lastResult.Retry)
            {
                _logger.Warning("Erneuter Versuch in 1 Sekunde");
                Thread.Sleep(1000);
                continue;
            }

            // This is only logged; the result is still evaluated below and may succeed.
            if (lastResult.MustChangePin)
            {
                _logger.Warning("PIN-Änderung ist notwendig.");
            }

            switch (lastResult.Code)
            {
                case FinDialogResultCode.Tan:
                    throw new InteractionRequiredException("TAN benötigt");

                case FinDialogResultCode.TanProc:
                    throw new InteractionRequiredException("TAN-Methode benötigt");

                case FinDialogResultCode.TanMedia:
                    throw new InteractionRequiredException("TAN-Medium benötigt");

                case FinDialogResultCode.DecoupledInfo:
                    throw new InteractionRequiredException("Decoupled-Informationen benötigt (Freigabe in der App o.ä.)");

                case FinDialogResultCode.InvalidPin:
                    throw new FinTsInvalidCredentialsException(Contact,
                                                               $"FinTS-Server Status: {lastResult}: Ungültige PIN");

                // The server asked to wait. After ContinueWaitSeconds the dialog continues with
                // SendContinue instead of repeating the original action, and the attempt budget
                // starts over.
                case FinDialogResultCode.WaitSeconds:
                    Thread.Sleep(lastResult.ContinueWaitSeconds * 1000);
                    action = finBanking.SendContinue;
                    retry  = 3;
                    continue;

                // For payee verification the user must confirm the result on the UI thread, and
                // declining throws OperationCanceledException inside the delegate. Without a UI
                // this step fails with FinTsErrorException.
                case FinDialogResultCode.IbanName:
                    if (order == null)
                    {
                        throw new ArgumentNullException(nameof(order));
                    }

                    if (!_context.CanUseUi)
                    {
                        throw new FinTsErrorException(Contact,
                                                      "FinTS Fehler: Empfänger Validierung erfordert Benutzerinteraktion.");
                    }

                    _context.SendToUiThread(() =>
                    {
                        using var frm = new FinVerificationOfPayeeForm(_context.ParentWindow);
                        if (!frm.ConfirmVerificationOfPayee(finBanking.Contact,
                                                            order,
                                                            lastResult.VopOption,
                                                            lastResult.VopResult))
                        {
                            throw new OperationCanceledException();
                        }
                    });

                    // The ID is copied into a local so the confirmation lambda keeps this value
                    // even though later loop passes reassign lastResult.
                    var buffer                    = lastResult.VopID;
                    action                        = () => finBanking.SendConfirmationOfPayee(buffer);
                    retry                         = 3;

                    continue;
            }

            // A last message whose evaluation names a known problem is turned into a specific
            // error text. Any evaluation not listed ends in a general error.
            if (lastResult.LastMessage != null)
            {
                switch (lastResult.LastMessage.EvaluateMessageResult())
                {
                    // The default enum value falls through to the cancel and success checks below.
                    case default(FinMessageResult):
                        break;

                    case FinMessageResult.NoStrongCstmrAuthnRequired:
                        throw new FinTsErrorException(Contact,
                                                      $"FinTS SCA-Fehler. Bitte aktivieren Sie in den Kontoeinstellungen Strong-Customer-Authentification (SCA): {lastResult}");

                    case FinMessageResult.DecoupledMtdError:
                        throw new FinTsErrorException(Contact,
                                                      $"FinTS TAN-Fehler. Bitte wählen Sie in den Kontoeinstellungen einen gültigen TAN-Prozess: {lastResult}");

                    case FinMessageResult.DigSigError:
                        throw new FinTsErrorException(Contact,
                                                      $"FinTS Signatur-Fehler, führen Sie eine Neusynchronisierung des Kontos aus: {lastResult}");

                    case FinMessageResult.InvalidCustomerSystemId:
                        throw new FinTsErrorException(Contact,
                                                      $"FinTS CustomerSystemId-Fehler, führen Sie eine Neusynchronisierung des Kontos aus: {lastResult}");

                    case FinMessageResult.InvalidPin:
                        throw new FinTsInvalidCredentialsException(Contact,
                                                                   $"FinTS-Server Status: {lastResult}: Ungültige PIN");

                    default:
                        throw new FinTsErrorException(Contact,
                                                      $"FinTS Allgemeiner Fehler: {lastResult} - {lastResult.ErrorText}");
                }
            }

            if (lastResult.IsCancelled)
            {
                throw new OperationCanceledException("FinTS Vorgang abgebrochen.");
            }

            if (!lastResult.IsSuccess)
            {
                throw new FinTsErrorException(Contact,
                                              $"FinTS Allgemeiner Fehler: {lastResult}, Code: {lastResult.Code}, Text: {lastResult.ErrorText}");
            }

            // Reached only when the result was neither retried, waiting, verifying nor failed.
            return;
        }

        // Reached only after three consecutive Retry results.
        throw new FinTsErrorException(Contact,
                                      $"FinTS Allgemeiner Fehler (nach 3 Versuchen): {lastResult}");
    }

    /// <summary>
    /// Begins the dialog with the current CustomerId unless the FinBanking has already left
    /// NotInitialized; either way, progress ends at 50. On failure the library trace is always
    /// written to the debug log before rethrowing; on success it is written only when UseDebug is
    /// set.
    /// </summary>
    private void Login(FinBanking finBanking)
    {
        if (finBanking.State == FinDialogState.NotInitialized)
        {
            _logger.ProgressLog("Einloggen", 40);
            try
            {
                ExecuteDialog(finBanking, () => finBanking.BeginDialog(CustomerId));

                if (UseDebug)
                {
                    foreach (var line in finBanking.TraceText.Split('\n')
                                                   .Where(l => !string.IsNullOrWhiteSpace(l))
                                                   .Select(l => "[FinTSTrace] " + l.TrimEnd()))
                    {
                        _logger.Debug(line);
                    }
                }
            }
            catch (Exception)
            {
                foreach (var line in finBanking.TraceText.Split('\n')
                                               .Where(l => !string.IsNullOrWhiteSpace(l))
                                               .Select(l => "[FinTSTrace] " + l.TrimEnd()))
                {
                    _logger.Debug(line);
                }

                _logger.Warning("Einloggen fehlgeschlagen");
                throw;
            }

            _logger.ProgressLog("Einloggen erfolgreich", 50);
        }
        else
        {
            _logger.ProgressLog("Einloggen übersprungen", 50);
        }
    }

    /// <summary>
    /// Logs in and sends one order, returning true on success. A cancellation returns false only
    /// while _retry is set, which the caller takes as a request to repeat with a fresh FinBanking;
    /// otherwise the cancellation propagates.
    /// </summary>
    protected bool ExecuteOrder(FinBanking finBanking, FinOrder order, string infoText)
    {
        try
        {
            Login(finBanking);
            SendOrder(finBanking, order, infoText);
        }
        catch (OperationCanceledException)
        {
            if (!_retry)
            {
                throw;
            }

            return false;
        }
        finally
        {
            // Any error from ending the dialog is swallowed so disposal still runs. After this the
            // instance cannot be reused, which is why a repeat needs a new FinBanking.
            try
            {
                finBanking?.TermDialog();
            }
            catch
            {
            }

            finBanking?.Dispose();
        }

        return true;
    }

    /// <summary>
    /// Sends the order through ExecuteDialog and passes it along for payee verification. Every
    /// exception is logged with the trace and rethrown unchanged; a FinTsErrorException also gets
    /// the trace attached as extra information.
    /// </summary>
    private void SendOrder(FinBanking finBanking, FinOrder order, string infoText)
    {
        try
        {
            _logger.ProgressLog("Befehl senden: " + infoText, 50);
            ExecuteDialog(finBanking, () => finBanking.SendOrder(order), order);
            _logger.ProgressLog($"Befehl {infoText} erfolgreich ausgeführt", 50);

            if (UseDebug)
            {
                foreach (var line in finBanking.TraceText.Split('\n')
                                               .Where(l => !string.IsNullOrWhiteSpace(l))
                                               .Select(l => "[FinTSTrace] " + l.TrimEnd()))
                {
                    _logger.Debug(line);
                }
            }
        }
        catch (FinTsErrorException e)
        {
            e.AddInformation(finBanking.TraceText);
            _logger.Debug(e.Message);

            foreach (var line in finBanking.TraceText.Split('\n')
                                           .Where(l => !string.IsNullOrWhiteSpace(l))
                                           .Select(l => "[FinTSTrace] " + l.TrimEnd()))
            {
                _logger.Debug(line);
            }

            throw;
        }
        catch (Exception e)
        {
            _logger.Debug(e.Message);

            foreach (var line in finBanking.TraceText.Split('\n')
                                           .Where(l => !string.IsNullOrWhiteSpace(l))
                                           .Select(l => "[FinTSTrace] " + l.TrimEnd()))
            {
                _logger.Debug(line);
            }

            throw;
        }
    }

    /// <summary>
    /// Shared by all public requests; it chooses the transport. The scripting path ignores _retry,
    /// and the banking paths differ only in whether a UI is available to prompt the user.
    /// </summary>
    protected void ExecuteOrder(FinOrder order, string infoText)
    {
        // An empty customer ID is treated like none, so BeginDialog and the script both receive
        // null.
        if (CustomerId == string.Empty)
        {
            CustomerId = null;
        }

        if (UseScripting)
        {
            // AutoCloseDocket is a static setting, so it applies to every script run; it is off
            // while debugging.
            FinScript.AutoCloseDocket = !UseDebug;
            _logger.Information("Spezielle Fehlerbehandlungsroutine in tOptions gesetzt - nutze Scripting-Schnittstelle");
            // The script path gets the PIN through the contact rather than through a credential
            // manager.
            Contact.PIN = Pin;

            if (_context.CanUseUi)
            {
                // Runs on the UI thread when one is available so the script can show dialogs;
                // otherwise it runs on the current thread.
                _context.SendToUiThread(() => FinScriptSendOrder.Execute(_context.ParentWindow,
                                                                         Contact,
                                                                         order,
                                                                         CustomerId));
            }
            else
            {
                FinScriptSendOrder.Execute(_context.ParentWindow,
                                           Contact,
                                           order,
                                           CustomerId);
            }
            return;
        }

        if (_context.CanUseUi)
        {
            // The first attempt runs with _retry cleared. If the user fetched the PIN from the
            // vault, that attempt can return false. The second FinBanking is created while _retry
            // is still true, so its vault button is disabled, and _retry is cleared afterwards so
            // that a cancellation in this attempt propagates. At most two attempts are made.
            _context.SendToUiThread(() =>
            {
                _retry = false;
                if (!ExecuteOrder(GetFinBankingInteractive(), order, infoText))
                {
                    var retryBanking = GetFinBankingInteractive();
                    _retry = false;
                    ExecuteOrder(retryBanking, order, infoText);
                }
            });
        }
        else
        {
            // Without a UI only the current Pin is used, and a cancellation always propagates
            // because nothing here sets _retry.
            ExecuteOrder(GetFinBankingNonInteractive(), order, infoText);
        }
    }

    /// <summary>
    /// wird ausgelöst wenn der Benutzer vorübergehend Zugriff auf den SecureVault genehmigen muss, um auf vertrauliche Daten zuzugreifen.
    /// In der Regel bedeutet dies, dass der Benutzer zur Bereitstellung von Sicherheitsinformationen zur Bankkommunikation aufgefordert wird.
    /// </summary>
    public event EventHandler<GrantAccessToSecureVaultEventArgs>? GrantAccessToSecureVault;

    /// <summary>
    /// Erstellt eine Banking-Schnittstelle, welche bei Bedarf Benutzereingaben für PIN/Überweisung bestätigen erfragt.
    /// </summary>
    protected FinBanking GetFinBankingInteractive()
    {
        // The store starts with the current Pin, so a known PIN can be supplied without asking the
        // user.
        var pinStore = new SinglePinStore(Pin);
        var pinForm  = new FinCredentialForm(_context.ParentWindow);

        var credMgr = new FinCredentialManager(pinStore,
                                               pinForm,
                                               new FinTanProcForm(_context.ParentWindow),
                                               new FinBankingTanMediaForm());

        // The vault button joins the panel that holds the form's accept button. The casts require
        // AcceptButton to be a Button whose parent is a Panel.
        var      btnPanel = (Panel)((Button)pinForm.AcceptButton).Parent;
        var      myButton = new Button();
        myButton.Font         = FinUI.FormFont;
        myButton.FlatStyle    = FlatStyle.System;
        // DialogResult.None keeps a click from closing the form by itself.
        myButton.DialogResult = DialogResult.None;
        myButton.Text         = ZahlungResources.FinTSClient_CredentialsForm_Button_OpenSecureVault;
        myButton.Bounds       = new(16, 16, 88, 24);
        myButton.AutoSize     = true;
        myButton.Anchor       = AnchorStyles.Left | AnchorStyles.Bottom;
        myButton.Parent       = btnPanel;
        // Disabled when this FinBanking is built for the repeated attempt.
        myButton.Enabled      = !_retry;

        // Without subscribers the button is still added but stays disabled.
        if (GrantAccessToSecureVault != null)
        {
            myButton.Click += (sender, e) =>
            {
                _retry = false;
                var granted = new GrantAccessToSecureVaultEventArgs(pinForm);
                GrantAccessToSecureVault?.Invoke(this, granted);
                // Success with a null secret means the vault held nothing: the button is disabled,
                // a message is shown, and the PIN form stays open.
                if (granted.Success)
                {
                    if (granted.Secret == null)
                    {
                        myButton.Enabled = false;
                        this.GetDependencyResolver()
                            .GetInstance<IMessageWindowService>()
                            .ShowMessage(ZahlungResources.FinTSClient_Message_NoCredentialsInSecureVault_Text,
                                         ZahlungResources.FinTSClient_Message_NoCredentialsInSecureVault_Title,
                                         false);
                    }
                    else
                    {
                        // With a secret, the PIN goes into this store and into Pin for later
                        // instances. The PIN form is closed with Abort, and _retry tells
                        // ExecuteOrder to treat a cancellation of this attempt as a request to try
                        // again.
                        pinStore.SetStoredPin(Contact,
                                              granted.Secret);
                        Pin                     = granted.Secret;
                        pinForm.DialogResult    = DialogResult.Abort;
                        _retry                  = true;
                    }
                }
            };
        }
        else
        {
            myButton.Enabled = false;
        }

        return new FinBanking(Contact,
                              credMgr,
                              new LoggingFinDocket(_logger));
    }

    /// <summary>
    /// Erstellt eine Banking-Schnittstelle, welche bei nutzt die angegebene PIN und das erste TAN-Medium ohne Benutzerinteraktion
    /// </summary>
    protected FinBanking GetFinBankingNonInteractive()
    {
        // Only Pin is passed to the credential manager and no forms are supplied, so nothing can
        // prompt the user.
        return new FinBanking(Contact,
                              new FinCredentialManager(Pin),
                              new LoggingFinDocket(_logger));
    }

    /// <summary>
    /// Prefers the account and customer ID from the contact's UPD. An unknown account gets a new
    /// FinAcct built from the number and the bank code, with currency EUR, and the contact's
    /// default customer ID.
    /// </summary>
    private void SelectAccount(string sAcctNo)
    {
        // Versuche Kontonummer von der UPD abrufen
        FinAcctInfo? aInfo = Contact?.UPD?.FindAccount(sAcctNo);

        // Fallback für eine neues Konto
        if (aInfo == null)
        {
            Account =  new FinAcct(sAcctNo, "280", Contact.BankCode) { Currency = "EUR" };
            CustomerId = Contact?.DefaultCustID;
        }
        else
        {
            Account = aInfo.Acct;
            CustomerId = aInfo.CustID;
        }
    }

    /// <summary>
    /// Builds a movements order for the period, runs it, and returns the executed order object
    /// itself.
    /// </summary>
    public FinAcctMvmtsSpecifiedPeriod GetSwiftMovements(SwiftDate fromDate, SwiftDate toDate)
    {
        var aBuilder = new FinAcctMvmtsSpecifiedPeriodBuilder(Contact);
        var aMvmts   = aBuilder.Build(Account, false, fromDate, toDate);

        ExecuteOrder(aMvmts, "Umsätze abrufen");

        return aMvmts;
    }

    /// <summary>
    /// Same flow as GetSwiftMovements, but the order requests a camt statement for the period.
    /// </summary>
    public FinCamtStatement GetSepaMovements(SwiftDate fromDate, SwiftDate toDate)
    {
        FinCamtOrderBuilder aCamtOrderBuilder = new FinCamtStatementBuilder(Contact);
        FinCamtStatement    aStatement        = aCamtOrderBuilder.Build(Account, fromDate, toDate);

        ExecuteOrder(aStatement, "Umsätze abrufen");

        return aStatement;
    }

    /// <summary>
    /// Builds one SEPA credit transfer message that holds every payment in a single
    /// payment-information block, with this account as debtor, and sends it as one order.
    /// </summary>
    public void SendPayments(IReadOnlyList<FinTsPaymentInfo> payments)
    {
        // Both values feed the debtor fields below.
        if ((Account.IBAN == null) || (Account.BIC == null))
        {
            throw new FinTsErrorException(Contact,
                                          "IBAN oder BIC des Kontos sind nicht vorhanden. Versuchen Sie den Bankkontakt zu synchronisieren um die IBAN zu erhalten. Besteht das Problem weiterhin, dann ist das Konto möglicherweise nicht für SEPA Zahlungen geeignet.");
        }

        // Exactly one payment selects "HKCCS"; any other count, including an empty list, selects
        // "HKCCM".
        var aOrderBuilder = FinSepaOrderBuilder.Create(Contact,
                                                       payments.Count == 1
                                                           ? "HKCCS"
                                                           : "HKCCM");

        string[] aFormats = aOrderBuilder.SupportedPainFormats;
        if (aFormats.Length == 0)
        {
            throw new FinTsErrorException(Contact,
                                          "Das Konto ist nicht für SEPA Zahlungen geeignet: Keine Formate für Überweisungen gefunden.");
        }

        // Takes the first format, in the bank's order, that the library recognises; unknown
        // formats map to None and are skipped. If none is recognised, the result is None.
        var aFormat = aFormats.Select(SepaMessageInfo.GetZkaWellKnownMessageInfo)
                              .FirstOrDefault(fmt => fmt != SepaWellKnownMessageInfos.None);

        if (UseDebug)
        {
            _logger.Debug($"Supported SEPA message formats: {string.Join(",", aFormats)} - using: {aFormat}");
        }

        if (aFormat == SepaWellKnownMessageInfos.None)
        {
            throw new FinTsErrorException(Contact,
                                          "Das Konto ist nicht für SEPA Zahlungen geeignet: Kein gültiges Format für Überweisungen gefunden.");
        }

        var aMessageInfo = SepaMessageInfo.Create(aFormat);

        // The cast requires the chosen format to produce a credit transfer initiation message.
        var aSepaMessage = (SepaCreditTransferPaymentInitiation)aMessageInfo.NewMessage();

        // The parsed holder name is used for both the initiating party and the debtor.
        var aOwnerName = Account.HolderName.ParseSepaName();
        aSepaMessage.InitiatingParty.Name = aOwnerName;

        var aPaymentInfo = new SepaCreditTransferPaymentInformation
        {
            Debtor =
            {
                Name = aOwnerName
            },
            DebtorAccountIBAN = Account.IBAN.ParseIBAN(SepaParty.Sender),
            DebtorAgentBIC    = Account.BIC.ParseBICOrDefault(SepaParty.Sender),
        };

        // Batch booking is set only for several payments; a single payment leaves the property at
        // its default.
        if (payments.Count > 1)
        {
            if (!UseBatchBookings)
            {
                if (UseDebug)
                {
                    _logger.Debug("Batch booking: disabled by settings");
                }

                aPaymentInfo.BatchBooking = SepaTriState.False;
            }
            else
            {
                // Batch booking (True) is requested as the setting asks, whether or not the bank
                // also allows single booking; a bank without single booking books a batch anyway.
                aPaymentInfo.BatchBooking = SepaTriState.True;

                if (UseDebug)
                {
                    _logger.Debug("Batch booking: enabled");
                }
            }
        }

        // Each payment is copied into one transaction with its creditor name, IBAN, BIC, amount
        // and remittance text. The projection is lazy, so the copies are made when AddRange
        // enumerates it.
        var aTransactions = payments.Select(payment => new SepaCreditTransferTransactionInformation
        {
            Creditor =
            {
                Name = payment.CreditorName
            },
            CreditorAccountIBAN          = payment.CreditorAccountIBAN,
            CreditorAgentBIC             = payment.CreditorAgentBIC,
            Amount                       = payment.Amount,
            RemittanceInformation = payment.RemittanceInformation
        });

        aPaymentInfo.TransactionInformations.AddRange(aTransactions);
        aSepaMessage.PaymentInformations.Add(aPaymentInfo);

        if (UseDebug)
        {
            _logger.Debug("Create SEPA document");
        }

        var aDoc   = new SepaDocument(aMessageInfo, aSepaMessage);
        // The order builder binds the document to this account; ExecuteOrder then sends it.
        var aOrder = aOrderBuilder.Build(Account, aDoc);

        ExecuteOrder(aOrder, "SEPA Zahlungsausgang senden");
    }

    /// <summary>
    /// Logging implementation for <see cref="IFinDocket"/> which commuincates most errors and information to the UI.
    /// </summary>
    private class LoggingFinDocket : IFinDocket
    {
        private readonly ILogger _logger;

        public LoggingFinDocket(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Each docket entry becomes one progress line; for example, segment "X", code 10 and text
        /// "ok" give "[X] - 10 - ok".
        /// </summary>
        public void Append(string sSegmentType, int nStatusCode, string sMessageText)
        {
            _logger.ProgressLog($"[{sSegmentType}] - {nStatusCode} - {sMessageText}");
        }
    }

    /// <summary>
    /// Der Pin wird nur temporär im Speicher aufbewahrt
    /// </summary>
    private sealed class SinglePinStore : IFinBankingPinStore
    {
        /// <summary>
        /// One PIN is held for every contact, because the contact arguments are ignored.
        /// </summary>
        private string? _pin;

        public SinglePinStore(string? pin)
        {
            _pin = pin;
        }

        /// <summary>
        /// Replacing the PIN here also changes what GetStoredPin returns from then on.
        /// </summary>
        public void SetStoredPin(FinContact aContact, string sPin)
        {
            _pin = sPin;
        }

        public string? GetStoredPin(FinContact aContact)
        {
            return _pin;
        }
    }
}
