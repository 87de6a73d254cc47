/*
 * Defines the exceptions raised by the FinTS client. FinTsErrorException copies the state of a
 * FinContact into Exception.Data when it is built, and AddInformation(string) can later append the
 * HIRM lines of a protocol trace to its message. FinTsInvalidCredentialsException reuses all of
 * this with a resource text as its default message. FinTsInvalidOperationException is a plain
 * exception with no contact data.
 */
using CYLATRO.Shared.Extensions;
using lormeDor.Extensions;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Galvira.FinTS;
using System;
using System.Linq;

#nullable enable
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.Client
{
    public class FinTsErrorException : Exception
    {
        private readonly FinContact _finContact;
        private string? _message;

        public FinTsErrorException(FinContact finContact)
        {
            _finContact = finContact;
            AddInformation();
        }

        public FinTsErrorException(FinContact finContact, string message)
            : base(message)
        {
            _finContact = finContact;
            AddInformation();
        }

        public FinTsErrorException(FinContact finContact, string message, Exception innerException)
            : base(message, innerException)
        {
            _finContact = finContact;
            AddInformation();
        }

        /// <summary>
        /// Returns the text built by AddInformation(string) once that has run, otherwise the
        /// message passed to the base constructor.
        /// </summary>
        public override string Message => _message ?? base.Message;

        public void AddInformation(string traceText)
        {
            // Starts from the current Message, so repeated calls accumulate rather than replace
            // earlier lines.
            _message = Message + Environment.NewLine;

            // For a trace "HIRMG:a\r\nXYZ\r\nHIRMS:b" the split on \n keeps "HIRMG:a\r" and
            // "HIRMS:b", and TrimEnd removes the trailing carriage return.
            var strings = traceText.Split('\n')
                                   .Where(line => line.StartsWith("HIRM"))
                                   .Select(line => line.TrimEnd());

            var allLines = string.Join(Environment.NewLine, strings);

            _message += allLines;

            this.AddDebugInformation("FinTS.Messages", allLines);
        }

        private void AddInformation()
        {
            // Any exception while reading the contact or adding entries is swallowed, so building
            // the exception does not fail here; entries added before the failure stay in Data.
            try
            {
                Data.Add("FinTS.AllowedSecurityFunctions", _finContact.AllowedSecurityFunctions);
                Data.Add("FinTS.BankCode", _finContact.BankCode);
                Data.Add("FinTS.CountryCode", _finContact.CountryCode);
                // Lists each set flag followed by a space, e.g. PinTan and RSA give "PinTan RSA ";
                // with no flag set the value is an empty string.
                Data.Add("FinTS.Security", (_finContact.IsPinTan ? "PinTan " : "") +
                                           (_finContact.IsRAH ? "RAH " : "") + (_finContact.IsRDH ? "RDH " : "") +
                                           (_finContact.IsRSA ? "RSA " : ""));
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

                    // Values beyond the four named members are recorded through ToString.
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

    public class FinTsInvalidCredentialsException : FinTsErrorException
    {
        public FinTsInvalidCredentialsException(FinContact finContact) : this(finContact, ZahlungResources.FinTSInvalidCredentialsException_FinTSInvalidCredentialsException_Ungültige_Anmeldeinformationen__PIN__)
        {
        }

        public FinTsInvalidCredentialsException(FinContact finContact, string message) : base(finContact, message)
        {
        }

        public FinTsInvalidCredentialsException(FinContact finContact, string message, Exception innerException) : base(finContact, message, innerException)
        {
        }
    }

    /// <summary>
    /// Not derived from FinTsErrorException, so handlers for that type do not catch it.
    /// </summary>
    public class FinTsInvalidOperationException : Exception
    {
        public FinTsInvalidOperationException()
        {
        }

        public FinTsInvalidOperationException(string message) : base(message)
        {
        }

        public FinTsInvalidOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
