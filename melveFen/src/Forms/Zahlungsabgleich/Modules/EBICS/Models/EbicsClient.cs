namespace melveFen.Forms.Zahlungsabgleich.Modules.EBICS.Models
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Security.Authentication;
    using Interfaces;
    using melveFen.Forms.Zahlungsabgleich.Exceptions;
    using melveFen.Forms.Zahlungsabgleich.Models;
    using melveFen.Forms.Zahlungsabgleich.Modules.Models;
    using melveFen.Forms.Zahlungsabgleich.Resources;
    using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
    using prireTec.BusinessLayer.Zahlungsabgleich;
    using CYLATRO.Shared.Exceptions;
    using lanvaFen.Logging;
    using Galvira.EBICS;
    using Galvira.Sepa;
    using Galvira.Swift;

    // ReSharper disable once ClassNeverInstantiated.Global
#pragma warning disable
    // ReSharper disable once UnusedMember.Global
    internal sealed class EbicsClient : ZahlungsabgleichClient
#pragma warning restore
    {
        /// <summary>
        /// Kommunikationskontakt zur Bank
        /// </summary>
        private readonly EbicsContact ebicsContact;

        /// <summary>
        /// Konfiguration des Bankkontos
        /// </summary>
        private readonly EbicsKonto ebicsKonto;

        /// <summary>
        /// Gibt an, ob ggf. eingezogene Umsätze abgerufen werden sollen
        /// </summary>
        private readonly bool vorgemerkteUmsaetzeAbholen;

        /// <summary>
        /// Datum bis zu dem die Abfrage erfolgen soll
        /// </summary>
        private DateTime abfrageBis;

        /// <summary>
        /// Datum ab dem die Abfrage erfolgen soll
        /// </summary>
        private DateTime abfrageVon;

        /// <summary>
        /// Datum und Uhrzeit der Abfrage
        /// </summary>
        private DateTime abfrageZeitpunkt;

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="EbicsClient"/>.
        /// </summary>
        /// <param name="ebicsKonto">EBICS Konto Konfiguration</param>
        /// <param name="ebicsContact">EBICS Kommunikationskontakt</param>
        /// <param name="vorgemerkteUmsaetzeAbholen">Gibt an ob die vorgemerkten Umsätze zusätzlich abgeholt werden sollen</param>
        /// <param name="credentialData">Zugangsdaten wie Passwort für Zertifikate etc.</param>
        /// <param name="context">Aufrufcontext für Zugriff auf UI Elemente, falls notwendig</param>
        /// <param name="logger">Logging service</param>
        public EbicsClient(EbicsKonto ebicsKonto, EbicsContact ebicsContact, bool vorgemerkteUmsaetzeAbholen, ICredentialData credentialData, IZahlungsabgleichContext context, ILogger logger)
            : base(credentialData, context, logger)
        {
            // Both dependencies are required for sending and downloading transactions, so null is
            // rejected at construction.
            this.ebicsKonto = ebicsKonto ?? throw new ArgumentNullException(nameof(ebicsKonto));
            this.ebicsContact = ebicsContact ?? throw new ArgumentNullException(nameof(ebicsContact));
            this.vorgemerkteUmsaetzeAbholen = vorgemerkteUmsaetzeAbholen;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="EbicsClient"/>.
        /// </summary>
        /// <param name="ebicsContact">EBICS Kommunikationskontakt</param>
        /// <param name="vorgemerkteUmsaetzeAbholen">Gibt an ob die vorgemerkten Umsätze zusätzlich abgeholt werden sollen</param>
        /// <param name="credentialData">Zugangsdaten wie Passwort für Zertifikate etc.</param>
        /// <param name="context">Aufrufcontext für Zugriff auf UI Elemente, falls notwendig</param>
        /// <param name="logger">Logging service</param>
        public EbicsClient(EbicsContact ebicsContact, bool vorgemerkteUmsaetzeAbholen, ICredentialData credentialData, IZahlungsabgleichContext context, ILogger logger)
            : base(credentialData, context, logger)
        {
            // This constructor leaves ebicsKonto unset. Senden and the transaction download read
            // it, so an instance built here suits HTD or DownloadOrder.
            this.ebicsContact = ebicsContact ?? throw new ArgumentNullException(nameof(ebicsContact));
            this.vorgemerkteUmsaetzeAbholen = vorgemerkteUmsaetzeAbholen;
        }

        /// <summary>
        /// Führt eine einzelne EBICS Order aus.
        /// </summary>
        /// <param name="order">EBICS Auftrag</param>
        /// <returns>EBICS Error Class</returns>
        private EbicsErrorClass ExecuteOrder(EbicsOrder order)
        {
            // Without a UI the order runs on the calling thread. Otherwise it is marshalled to the
            // UI thread, because the PIN dialog and the card reader prompt below need it.
            if (!this.Context.CanUseUi)
            {
                return this.ExecuteOrderInternal(order);
            }

            return this.Context.SendToUiThread(() => this.ExecuteOrderInternal(order));
        }

        /// <summary>
        /// Führt eine EBICS Order aus (zu verwenden im UI Thread)
        /// </summary>
        /// <param name="order">EBICS Auftrag</param>
        /// <returns>EBICS Error Class</returns>
        private EbicsErrorClass ExecuteOrderInternal(EbicsOrder order)
        {
            // Each order creates, selects, authenticates and releases its own security medium, so
            // a chip card asks for its PIN once per order, for example once for STA and again for
            // VMK.
            IEbicsSecurityMedium ebicsSecurityMedium = this.ebicsContact.CreateSecurityMedium();

            string message = null;

            try
            {
                if (!ebicsSecurityMedium.Select(this.ebicsContact.SecurityMediumID))
                {
                    message = ZahlungResources.EbicsClient_ExecuteOrderInternal_Sicherheitsmedium_nicht_gefunden__ + EbicsSecurityMediumError.GetErrorText(this.ebicsContact.SecurityMediumType, this.ebicsContact.SecurityMediumID, ebicsSecurityMedium.LastError);
                    this.Logger?.Error(message);
                    throw new EbicsSecurityMediaException(message);
                }

                bool authenticated = false;
                // A stored password is tried first for every medium type, and its result is reused
                // by the chip card cases below.
                if (!string.IsNullOrEmpty(this.CredentialData?.Passwort))
                {
                    authenticated = ebicsSecurityMedium.Authenticate(this.CredentialData.Passwort);
                }

                switch (ebicsSecurityMedium.SecurityMediumType)
                {
                    case EbicsSecurityMediumType.SOFTWARE:
                        if (!authenticated)
                        {
                            message = "Software Zertifikat konnte nicht gelesen werden " + EbicsSecurityMediumError.GetErrorText(this.ebicsContact.SecurityMediumType, this.ebicsContact.SecurityMediumID, ebicsSecurityMedium.LastError);
                            this.Logger?.Error(message);
                            throw new EbicsSecurityMediaException(message);
                        }

                        break;
                    case EbicsSecurityMediumType.CHIPCARD_CLASS1:
                    case EbicsSecurityMediumType.CHIPCARD_CLASS2_PASSWORD_CACHED:
                        // The PIN dialog is only shown when no password was supplied. A supplied
                        // password was already tried above, and its result decides the check that
                        // follows.
                        if (string.IsNullOrEmpty(this.CredentialData?.Passwort))
                        {
                            if (this.Context.CanUseUi)
                            {
                                string pin = string.Empty;
                                if (EBICSPasswordForm.Run(this.Context.ParentWindow, ref pin))
                                {
                                    authenticated = ebicsSecurityMedium.Authenticate(pin);
                                }
                                else
                                {
                                    // Cancelling the PIN dialog ends the whole order with
                                    // OperationCanceledException rather than an authentication
                                    // error, so callers can tell a cancellation from a wrong PIN.
                                    throw new OperationCanceledException(ZahlungResources.EbicsClient_ExecuteOrderInternal_Vorgang_vom_Benutzer_abgebrochen);
                                }
                            }
                            else
                            {
                                authenticated = ebicsSecurityMedium.Authenticate(this.CredentialData?.Passwort);
                            }
                        }

                        // Every path through this case ends here, and the order is only sent if
                        // the medium accepted a PIN or password.
                        if (!authenticated)
                        {
                            message = ZahlungResources.EbicsClient_ExecuteOrderInternal_Authentifizierungsfehler__ + EbicsSecurityMediumError.GetErrorText(this.ebicsContact.SecurityMediumType, this.ebicsContact.SecurityMediumID, ebicsSecurityMedium.LastError);
                            this.Logger?.Error(message);
                            throw new EbicsSecurityMediaException(message);
                        }

                        break;
                    case EbicsSecurityMediumType.CHIPCARD_CLASS2:

                        // A class-2 card takes its PIN at the reader, so the user must be present;
                        // without a UI this aborts with InteractionRequiredException unless the
                        // stored password already authenticated the medium.
                        if (!authenticated && !this.Context.CanUseUi)
                        {
                            this.Logger?.Error(ZahlungResources.EbicsClient_ExecuteOrderInternal_Keine_PIN_Eingabe_erlaubt);
                            throw new InteractionRequiredException(ZahlungResources.EbicsClient_ExecuteOrderInternal_Keine_PIN_Eingabe_möglich);
                        }

                        // The secure PIN entry needs the medium to expose
                        // IEbicsSecurityMediumClass2 and to report IsClass2; a medium of this type
                        // that lacks either is rejected before the user is asked to enter a PIN at
                        // the reader.
                        if (!(ebicsSecurityMedium is IEbicsSecurityMediumClass2 ebicsSecurityMediumClass2) || !ebicsSecurityMediumClass2.IsClass2)
                        {
                            message = ZahlungResources.EbicsClient_ExecuteOrderInternal_Sichere_PIN_Eingabe_nicht_möglich_;
                            this.Logger?.Error(message);
                            throw new EbicsSecurityMediaException(message);
                        }

                        this.Logger?.Information(ZahlungResources.EbicsClient_ExecuteOrderInternal_Bitte_geben_Sie_jetzt_die_PIN_am_Chipkartenleser_ein_);
                        authenticated = ebicsSecurityMediumClass2.AuthenticateSecure();
                        if (!authenticated)
                        {
                            message = ZahlungResources.EbicsClient_ExecuteOrderInternal_PIN_Fehler__ + EbicsSecurityMediumError.GetErrorText(this.ebicsContact.SecurityMediumType, this.ebicsContact.SecurityMediumID, ebicsSecurityMedium.LastError);
                            this.Logger?.Error(message);
                            throw new AuthenticationException(message);
                        }

                        break;
                }

                // Authentication has succeeded when this line is reached, so every logged order
                // was actually sent with an unlocked medium.
                this.Logger?.Debug("Order-Type: " + order.OrderType);

                EbicsErrorClass errorClass = this.ebicsContact.Send(order, ebicsSecurityMedium, new EbicsTransport());
                this.Logger?.Debug($"Error-Class: {errorClass}, Business-Return-Code: {order.BusinessReturnCode}");

                if (order.Success && (order.OrderData != null))
                {
                    // The response is decoded as ASCII and split on both CR and LF, so a CRLF pair
                    // yields an empty piece; trimming and dropping empty pieces leaves one debug
                    // entry per non-blank line of order data.
                    foreach (string orderDataLine in new System.Text.ASCIIEncoding().GetString(order.OrderData.Bytes).Split('\n', '\r').Select(i => i.Trim()).Where(i => !string.IsNullOrEmpty(i)))
                    {
                        this.Logger?.Debug("OrderData: " + orderDataLine);
                    }
                }

                return errorClass;
            }
            finally
            {
                // Release runs on every exit path, including all the exceptions thrown above, so
                // the medium is always freed after a single order.
                ebicsSecurityMedium.Release();
            }
        }

        /// <summary>
        /// Sendet die Zahlungen
        /// </summary>
        /// <param name="zahlungen">zu sendende Zahlungen</param>
        /// <param name="sammelbuchungVerwenden">bestimmt, ob die Zahlungen gesammelt versendet werden sollen</param>
        /// <returns>Sendeergebnis</returns>
        public IZahlungsabgleichSendeergebnis Senden(IEnumerable<ZahlungsausgangViewModel> zahlungen, bool sammelbuchungVerwenden)
        {
            SepaMessageInfo sepaMessageInfo = SepaMessageInfo.Create(SepaWellKnownMessageInfos.pain_001_001_03_CreditTransfer__V2);
            SepaCreditTransferPaymentInitiation sepaPaymentInitiation = (SepaCreditTransferPaymentInitiation)sepaMessageInfo.NewMessage();
            // The account holder name serves as both initiating party and debtor, so both carry
            // the same SEPA-cleaned value.
            string sender = this.ebicsKonto.AccountInfo.AccountHolder.ParseSepaName();
            sepaPaymentInitiation.InitiatingParty.Name = sender;
            SepaCreditTransferPaymentInformation sepaPaymentInformation = new SepaCreditTransferPaymentInformation
            {
                Debtor = { Name = sender },
                DebtorAccountIBAN = this.ebicsKonto.AccountInfo.IBAN.ParseIBAN(SepaParty.Sender),
                DebtorAgentBIC = this.ebicsKonto.AccountInfo.BIC.ParseBICOrDefault(SepaParty.Sender),
                RequestedExecutionDate = DateTime.Now,
                BatchBooking = sammelbuchungVerwenden ? SepaTriState.True : SepaTriState.False
            };

            // An empty sequence still produces and uploads a document whose payment information
            // holds no transactions.
            foreach (var zahlung in zahlungen)
            {
                SepaCreditTransferTransactionInformation transaktion = new SepaCreditTransferTransactionInformation
                {
                    Creditor = { Name = zahlung.EmpfaengerName.ParseSepaName() },
                    CreditorAccountIBAN = zahlung.EmpfaengerKonto.ParseIBAN(SepaParty.Receiver),
                    CreditorAgentBIC = zahlung.EmpfaengerKontoZusatz.ParseBICOrDefault(SepaParty.Receiver)
                };

                // Amounts are rounded to whole cents with midpoint values rounded away from zero,
                // for example 10.005 becomes 10.01 and -10.005 becomes -10.01.
                transaktion.Amount = Math.Round(zahlung.Betrag, 2, MidpointRounding.AwayFromZero);
                transaktion.RemittanceInformation = zahlung.Verwendungszweck.ParseSepaRemittanceInformation();
                // The currency code is passed through EnforceCharset with '.' as the replacement,
                // so characters outside the allowed set become '.'.
                transaktion.AmountCurrency = zahlung.WaehrungISO.EnforceCharset('.');

                SepaCreditTransferTransactionInformation transaction = transaktion;
                sepaPaymentInformation.TransactionInformations.Add(transaction);
            }

            sepaPaymentInitiation.PaymentInformations.Add(sepaPaymentInformation);

            SepaDocument sepaDocument = new SepaDocument(sepaMessageInfo, sepaPaymentInitiation);
            EbicsOrder ebicsOrder = new EbicsOrder(sepaDocument.EbicsOrderType, EbicsTransferType.Upload);
            using (MemoryStream ms = new MemoryStream())
            {
                // The document is written to memory in full before it is attached as order data,
                // so the upload sends one complete pain.001 message.
                sepaDocument.WriteDocument(ms);
                ebicsOrder.OrderData = new EbicsDataBuffer(ms.ToArray());
            }

            this.ExecuteOrder(ebicsOrder);
            // SuccessOrNoData is treated as success. The result carries no transaction id, and any
            // other business return code is raised with the joined technical and business codes.
            if (ebicsOrder.BusinessReturnCode.SuccessOrNoData)
            {
                return new ZahlungsabgleichSendeergebnis()
                {
                    TransaktionsId = null,
                };
            }
            else
            {
                throw new InvalidOperationException(string.Format(ZahlungResources.EbicsClient_Senden_EBICS_Order_wurde_nicht_korrekt_durchgeführt__Returncode___0_, JoinEbicsReturnCodes(ebicsOrder)));
            }
        }

        /// <summary>
        /// Empfängt die konfigurierten EBICS Account Informationen
        /// </summary>
        /// <param name="error">Exception im Fehlerfall</param>
        /// <returns>Enumeration mit den Kontoinformationen</returns>
        public IEnumerable<EbicsAccountInfo> GetAccountInfos(out Exception error)
        {
            // HTD is sent as a plain order; its parsed result is read from ResponseOrderData, not
            // from raw order data.
            EbicsOrderHTD order = new EbicsOrderHTD();
            this.ExecuteOrder(order);

            // HTD is the only source for the account list. A null response or an empty list is
            // reported through the out parameter as a SolvableException, not thrown, and an empty
            // sequence is returned.
            if (order.ResponseOrderData == null || !order.ResponseOrderData.AccountInfos.Any())
            {
                error = new SolvableException(
                    ZahlungResources.EbicsClient_GetAccountInfos_Fehler_beim_Abrufen_der_EBICS_Kontoinformationen,
                    string.Join(
                        Environment.NewLine,
                        ZahlungResources.EbicsClient_GetAccountInfos_Es_konnten_keine_EBICS_Kontoinformationen_über_das_HTD_Protokoll_von_Ihrer_Bank_abgerufen_werden_,
                        ZahlungResources.EbicsClient_GetAccountInfos_Bitte_prüfen_Sie__ob_das_HTD_Protokoll_von_Ihrer_Bank_unterstützt_wird_und_für_Ihren_EBICS_Zugang_freigeschaltet_wurde_,
                        ZahlungResources.EbicsClient_GetAccountInfos_HTD_Returncode_,
                        JoinEbicsReturnCodes(order)));

                return Enumerable.Empty<EbicsAccountInfo>();
            }

            EbicsAccountInfos ebicsAccountInfos = order.ResponseOrderData.AccountInfos;
            error = null;
            // Banks may list the same account more than once, so entries are reduced to one per
            // IBAN. The sequence is evaluated lazily by the caller.
            return ebicsAccountInfos.Distinct(new EbicsAccountInfoEqualityComparer());
        }

        /// <summary>
        /// Ruft eine EBICS Order ab und gibt die Daten zurück
        /// </summary>
        /// <param name="orderType">bestimmt welche Daten abgerufen werden sollen</param>
        /// <param name="orderParams">zusätzliche Parameter die für den Abruf erforderlich sind</param>
        /// <returns>Response der EBICS Order</returns>
        public string DownloadOrder(string orderType, EbicsStandardOrderParams orderParams)
        {
            // The order type is passed through unchecked, so any download order type the contact
            // supports can be requested.
            EbicsOrder ebicsOrder = new EbicsOrder(orderType, EbicsTransferType.Download, orderParams);
            this.ExecuteOrder(ebicsOrder);

            // ReSharper disable once MergeConditionalExpression
            return ebicsOrder.OrderData?.ToString() ?? (JoinEbicsReturnCodes(ebicsOrder) ?? string.Empty);
        }

        /// <summary>
        /// Fragt die Umsätze von der Bank ab
        /// </summary>
        /// <param name="start">Von</param>
        /// <param name="end">Bis</param>
        /// <returns>Umsätze die abgerufen wurden</returns>
        public IList<IZahlungsabgleichUmsatz> Empfangen(DateTime start, DateTime end)
        {
            // These fields are read later by GetTransactions; the query time is passed to the
            // statement parser, so they must be set before any order is run.
            this.abfrageZeitpunkt = DateTime.Now;
            this.abfrageVon = start;
            this.abfrageBis = end;

            EbicsOrderSTA order = new EbicsOrderSTA(this.abfrageVon, this.abfrageBis);

            IEnumerable<IZahlungsabgleichUmsatz> result = this.GetTransactions(order, SwiftMessageType.MT940);

            // Booked (STA, MT940) and pending (VMK, MT942) transactions over the same date range
            // are concatenated without any deduplication between the two lists.
            if (this.vorgemerkteUmsaetzeAbholen)
            {
                EbicsOrderVMK orderVmk = new EbicsOrderVMK(this.abfrageVon, this.abfrageBis);
                IEnumerable<IZahlungsabgleichUmsatz> vorgemerkteUmsaetze = this.GetTransactions(orderVmk, SwiftMessageType.MT942);

                result = result.Concat(vorgemerkteUmsaetze);
            }

            // ToList forces the concatenation once, so the caller receives a fixed list.
            return result.ToList();
        }

        /// <summary>
        /// Formatiert die Business-ReturnCodes
        /// </summary>
        /// <param name="order">EbicsOrder</param>
        /// <returns></returns>
        private static string JoinEbicsReturnCodes(EbicsOrder order) => order switch
        {
            _ => order is null ? null : string.Join(" / ", new[] { order.TechnicalReturnCode?.ToString(), order.BusinessReturnCode?.ToString() }.Where(s => !string.IsNullOrWhiteSpace(s)))
        };

        /// <summary>
        /// Wrapper der Swift Antwortmessage konvertiert und mit Kontoinformationen füllt
        /// </summary>
        /// <typeparam name="TOrder">Typ der Order gemäß EBICS Protokoll</typeparam>
        /// <param name="order">Order gemäß EBICS Protokoll</param>
        /// <param name="type">Wie soll die Message verarbeitet werden</param>
        /// <returns>Konvertiert Umsätze</returns>
        private IEnumerable<IZahlungsabgleichUmsatz> GetTransactions<TOrder>(TOrder order, SwiftMessageType type)
            where TOrder : EbicsOrder
        {
            IEnumerable<IZahlungsabgleichUmsatz> result = Enumerable.Empty<IZahlungsabgleichUmsatz>();
            try
            {
                this.ExecuteOrder(order);
                if (order.Success && (order.OrderData != null) && (order.OrderData.Length > 0))
                {
                    SwiftStatementParser ssp = new SwiftStatementParser(this.ebicsKonto, this.abfrageZeitpunkt, this.Logger, new AccountInformation(this.ebicsKonto.AccountInfo));
                    // Only MT940 statements are parsed with TransformText. MT942 uses the same
                    // strict, raw, single-tag options without it.
                    SwiftOptions swiftOptions = type == SwiftMessageType.MT940
                        ? SwiftOptions.ParseStrict | SwiftOptions.ProcessRaw | SwiftOptions.EnsureSingleTag | SwiftOptions.TransformText
                        : SwiftOptions.ParseStrict | SwiftOptions.ProcessRaw | SwiftOptions.EnsureSingleTag;
                    using (MemoryStream ms = new System.IO.MemoryStream(order.OrderData.Bytes))
                    {
                        SwiftReader reader = new SwiftReader(ms, swiftOptions);
                        SwiftStatementReader stmtrdr = new SwiftStatementReader(reader, (int)type);
                        // ToList parses the whole stream while the MemoryStream is still open; a
                        // lazy sequence would be read after disposal.
                        result = ssp.ReadUmsaetze(stmtrdr, type).ToList();
                    }
                }
                else
                {
                    // Reaching here means the order failed or returned no data. A no-data result
                    // is logged as information, and any other code is only logged as an error, so
                    // the caller gets an empty sequence in both cases.
                    if (order.BusinessReturnCode.SuccessOrNoData)
                    {
                        this.Logger.Information(ZahlungResources.EbicsClient_GetTransactions_Keine_Umsätze_vorhanden);
                    }
                    else
                    {
                        this.Logger.Error(string.Format(ZahlungResources.EbicsClient_GetTransactions_Abfrage_der_Umsätze_nicht_möglich__Returncode___0_, JoinEbicsReturnCodes(order)));
                    }
                }
            }
            catch (SwiftException e)
            {
                // Parser errors are rethrown with their code, line and field so that a bad
                // statement can be located; other exceptions pass through unchanged.
                throw new Exception(string.Format(ZahlungResources.EbicsClient_GetTransactions_Swift_Error__0__at_line__1___field_was___2_, e.Code, e.Line, e.Field?.ToString() ?? "EMPTY"), e);
            }

            return result;
        }
    }

    /// <summary>
    /// Wird geworfen wenn es bei den Sicherheitsmedium zu Problemen kommt
    /// </summary>
    // ReSharper disable once UnusedType.Global
#pragma warning disable
    // ReSharper disable once InconsistentNaming
    internal class EbicsSecurityMediaException : Exception
#pragma warning restore
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EbicsSecurityMediaException" /> class.
        /// </summary>
        public EbicsSecurityMediaException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EbicsSecurityMediaException" /> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public EbicsSecurityMediaException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EbicsSecurityMediaException" /> class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="innerException">The inner exception.</param>
        public EbicsSecurityMediaException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EbicsSecurityMediaException" /> class.
        /// </summary>
        /// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
        protected EbicsSecurityMediaException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// EqualityComparer für EBICS AccountInfos
    /// </summary>
    internal class EbicsAccountInfoEqualityComparer : IEqualityComparer<EbicsAccountInfo>
    {
        /// <summary>
        /// Inidikator ob die EBICS Kontoinformationen gleich sind
        /// </summary>
        /// <param name="x">Konto A</param>
        /// <param name="y">Konto B</param>
        /// <returns>Gleichheitsindikator</returns>
        public bool Equals(EbicsAccountInfo x, EbicsAccountInfo y)
        {
            if (x is null && y is null)
            {
                return true;
            }
            else if ((x is null) || (y is null))
            {
                return false;
            }

            // Two account infos are equal exactly when their IBAN strings match with ordinal,
            // case-sensitive comparison. Two null infos count as equal.
            return x.IBAN == y.IBAN;
        }

        /// <summary>
        /// Generiert den HashCode für ein EBICS Konto
        /// </summary>
        /// <param name="obj">EBICS Konto</param>
        /// <returns>HashCode</returns>
        public int GetHashCode(EbicsAccountInfo obj)
        {
            // A null IBAN hashes to 0, which stays consistent with Equals, since two null IBANs
            // compare as equal.
            return obj.IBAN?.GetHashCode() ?? 0;
        }
    }
}
