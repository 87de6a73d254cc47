/*
 * Error types and a payment record for FinTS banking. FinTSErrorException records details of the
 * bank contact into Data when it is constructed, and AddInformation(traceText) can later append
 * the HIRM lines of a protocol trace to the message. FinTSInvalidCredentialsException reuses that
 * behavior with a resource message by default. FinTSInvalidOperationException stands apart and
 * carries no contact data. FinTSPaymentInfo normalizes creditor name, IBAN, BIC and remittance
 * text through parse extensions and rounds the amount to cents.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using Galvira.FinTS;
using Galvira.Sepa;
using Galvira.Swift;
using CYLATRO.Shared.Extensions;
using talteNorWPF.Dialogs;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.Client
{
    public class FinTSErrorException : Exception
    {
        readonly FinContact _finContact;
        string _message;

        public FinTSErrorException(FinContact finContact)
        {
            _finContact = finContact;
            AddInformation();
        }
        public FinTSErrorException(FinContact finContact, string message) : base(message)
        {
            _finContact = finContact;
            AddInformation();
        }
        public FinTSErrorException(FinContact finContact, string message, Exception innerException) : base(message, innerException)
        {
            _finContact = finContact;
            AddInformation();
        }

        public override string Message
        {
            // Once AddInformation(traceText) has set _message, it replaces the message passed to
            // the constructor.
            get { return _message ?? base.Message; }
        }

        public void AddInformation(string traceText)
        {
            // Message already includes any earlier additions, so repeated calls accumulate. A null
            // traceText throws on Split below.
            _message = Message + Environment.NewLine;
            // The trace is split on '\n' only, and TrimEnd removes a trailing '\r'. For example,
            // "HIRM:1\r\nHNHBK\nHIRM:2" keeps "HIRM:1" and "HIRM:2", joined by
            // Environment.NewLine. Lines with leading whitespace before HIRM are dropped.
            var hirmMessages = string.Join(Environment.NewLine, traceText.Split(new[] { '\n' }).Where(line => line.StartsWith("HIRM")).Select(line => line.TrimEnd()));

            _message += hirmMessages;
            this.AddDebugInformation("FinTS.Messages", hirmMessages);
        }

        /// <summary>
        /// Called by every constructor. The empty catch means a failing read, such as a null
        /// contact, never stops the exception from being built, though it stops further entries
        /// from being added.
        /// </summary>
        void AddInformation()
        {
            try
            {
                Data.Add("FinTS.AllowedSecurityFunctions", _finContact.AllowedSecurityFunctions);
                Data.Add("FinTS.BankCode", _finContact.BankCode);
                Data.Add("FinTS.CountryCode", _finContact.CountryCode);
                // Each set flag adds its name plus a space. For example, PinTan and RDH give
                // "PinTan RDH ", and no flags give an empty string.
                Data.Add("FinTS.Security", (_finContact.IsPinTan ? "PinTan " : "") + (_finContact.IsRAH ? "RAH " : "") + (_finContact.IsRDH ? "RDH " : "") + (_finContact.IsRSA ? "RSA " : ""));
                Data.Add("FinTS.IsSynchronized", _finContact.IsSynchronised);
                Data.Add("FinTS.TanProcedure", _finContact.TanProcedure);
                switch (_finContact.SecurityMediaType)
                {
                    case FinSecurityMediaType.None:
                        Data.Add("FinTS.SecurityMediaType", "None");
                        break;
                    case FinSecurityMediaType.KeyFile:
                        Data.Add("FinTS.SecurityMediaType", "KeyFile");
                        break;
                    case FinSecurityMediaType.SmartCard:
                        Data.Add("FinTS.SecurityMediaType", "SmartCard");
                        break;
                    case FinSecurityMediaType.Void:
                        Data.Add("FinTS.SecurityMediaType", "Void");
                        break;
                    // Values outside the four named cases fall back to the enum's ToString text.
                    default:
                        Data.Add("FinTS.SecurityMediaType", _finContact.SecurityMediaType.ToString());
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
    }

    public class FinTSInvalidCredentialsException : FinTSErrorException
    {
        /// <summary>
        /// Chains to the two-argument constructor with a resource message, so contact data is still
        /// recorded through the base.
        /// </summary>
        public FinTSInvalidCredentialsException(FinContact finContact) : this(finContact, ZahlungResources.FinTSInvalidCredentialsException_FinTSInvalidCredentialsException_Ungültige_Anmeldeinformationen__PIN__)
        {

        }
        public FinTSInvalidCredentialsException(FinContact finContact, string message) : base(finContact, message)
        {
        }
        public FinTSInvalidCredentialsException(FinContact finContact, string message, Exception innerException) : base(finContact, message, innerException)
        {
        }
    }

    /// <summary>
    /// This type does not derive from FinTSErrorException, so a catch for that type will not catch
    /// it, and it holds no contact details.
    /// </summary>
    public class FinTSInvalidOperationException : Exception
    {
        public FinTSInvalidOperationException() { }
        public FinTSInvalidOperationException(string message) : base(message) { }
        public FinTSInvalidOperationException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class FinTSPaymentInfo
    {
        public FinTSPaymentInfo(string creditor, string creditorAccountIBAN, string creditorAgentBIC, decimal amount, string remittanceInformation)
        {
            CreditorName = creditor.ParseSepaName();
            CreditorAccountIBAN = creditorAccountIBAN.ParseIBAN(SepaParty.Receiver);
            CreditorAgentBIC = creditorAgentBIC.ParseBICOrDefault(SepaParty.Receiver);
            // Rounds to cents with halves away from zero. For example, 10.005 becomes 10.01,
            // -10.005 becomes -10.01, and 10.004 becomes 10.00.
            Amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
            RemittanceInformation = remittanceInformation.ParseSepaRemittanceInformation();
        }

        public string CreditorName
        {
            get; set;
        }
        public SepaIBAN CreditorAccountIBAN
        {
            get; set;
        }
        public SepaBIC CreditorAgentBIC
        {
            get; set;
        }
        public decimal Amount
        {
            get; set;
        }
        public string RemittanceInformation
        {
            get; set;
        }
    }
}
