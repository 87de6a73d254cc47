using Galvira.FinTS;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace melveFen.Forms.Zahlungsabgleich.Modules.FinTS.Models
{
    /// <summary>
    /// Unterklasse zur einfacheren Analyse der Daten. Die Verbindung über den Kontakt ermöglicht es, Protokollinformationen zur Bank auszugeben.
    /// Zusätzliche Informationen für Protokollinformationen werden in die Data in den Eigenschaften der Exception injiziert.
    /// </summary>
    public class FinTSErrorException : Exception
    {
        /// <summary>
        /// Held so InitData can copy connection details into Data; the serialization constructor
        /// does not set it and does not call InitData.
        /// </summary>
        private readonly FinContact _finContact;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinTSErrorException(FinContact finContact)
        {
            _finContact = finContact;
            InitData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinTSErrorException(FinContact finContact, string message) : base(message)
        {
            _finContact = finContact;
            InitData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinTSErrorException(FinContact finContact, string message, Exception innerException) : base(message, innerException)
        {
            _finContact = finContact;
            InitData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FinTSErrorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Fills Data with bank code, country, supported security procedures, sync state, TAN
        /// procedure and media type for logging. Data.Add throws on a duplicate key, so InitData
        /// must run only once per instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitData()
        {
            try
            {
                Data.Add("ErlaubteSicherheitsfunktionen", _finContact.AllowedSecurityFunctions);
                Data.Add("BLZ", _finContact.BankCode);
                Data.Add("CountryCode", _finContact.CountryCode);
                // Builds one space-separated list of the supported procedures, e.g. PinTan and RDH
                // give "PinTan RDH ".
                Data.Add("Unterstützung", (_finContact.IsDDV ? "DDV " : "") + (_finContact.IsPinTan ? "PinTan " : "") + (_finContact.IsRAH ? "RAH " : "") + (_finContact.IsRDH ? "RDH " : "") + (_finContact.IsRSA ? "RSA " : ""));
                Data.Add("FinContactStateSynchronised", _finContact.IsSynchronised);
                Data.Add("ErsatzwertTanProzedur", _finContact.TanProcedure);

                switch (_finContact.SecurityMediaType)
                {
                    // The Unknown media type is reported as a chip card.
                    case FinSecurityMediaType.Unknown:
                        Data.Add("SecurityMediaType", "Chipkarte");
                        break;
                    case FinSecurityMediaType.ExternalInterface:
                        Data.Add("SecurityMediaType", "CardReader");
                        break;
                    case FinSecurityMediaType.File:
                        Data.Add("SecurityMediaType", "Keydatei");
                        break;
                    case FinSecurityMediaType.Manual:
                        Data.Add("SecurityMediaType", "Schlüssel-PDF");
                        break;
                    // Any other media type is logged by its enum name.
                    default:
                        Data.Add("SecurityMediaType", _finContact.SecurityMediaType.ToString());
                        break;
                }
            }
            // Es kann sein, dass die nachfolgenden Werte nicht ausgewertet werden können. Es ist dann egal, wir brauchen nur einige Codes unbedingt
            // zum Debuggen des Fehlers. Wir haben jetzt nur nicht alles auswerten können.
            catch (Exception)
            {
            }
        }
    }
}
