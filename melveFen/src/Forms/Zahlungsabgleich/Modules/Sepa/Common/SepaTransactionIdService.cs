/*
 * Derives the legacy transaction id for SEPA entries by hashing one invariant-culture text built
 * from konto, kontozusatz, name, booking date, amount, currency and normalized purpose. The id can
 * be derived from raw values or from a stored umsatz record.
 */
using System;
using System.Globalization;
using System.Text;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen;
using lanvaFen;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common
{
    public class SepaTransactionIdService : ISepaTransactionIdService
    {
        /// <summary>
        /// Returns true only for null, empty or whitespace ids.
        /// </summary>
        public static bool CanHandleTransactionId(string transactionId)
        {
            return string.IsNullOrWhiteSpace(transactionId);
        }

        public static string GenerateLegacy(
            string konto,
            string kontozusatz,
            string name,
            DateTime buchungsdatum,
            decimal betrag,
            string waehrung,
            string verwendungszweck)
        {
            // Invariant culture fixes the text form of date and amount. The amount is rounded to
            // two places away from zero and written with N2, so 1234.565 becomes 1,234.57.
            return HashFactory.GetHash(
                string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}-{1}-{2}-{3}-{4:N2}-{5}-{6}",
                    konto,
                    kontozusatz,
                    name,
                    buchungsdatum,
                    Math.Round(betrag, 2, MidpointRounding.AwayFromZero),
                    waehrung,
                    NormalizeForTransactionIdHash(verwendungszweck)));
        }

        /// <summary>
        /// Keeps only ASCII digits and letters, lowercasing A to Z by adding 32, and drops
        /// everything else, including spaces, punctuation and umlauts. For example, "Rechnung Nr.
        /// 42-A" becomes rechnungnr42a, and null or whitespace becomes empty.
        /// </summary>
        public static string NormalizeForTransactionIdHash(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }

            var builder = new StringBuilder();

            for (var i = 0; i < input.Length; i++)
            {
                var character = input[i];

                // Keep numbers, lowercase letters and convert CAPITALLETTERS
                // into lowercase.
                if (character is >= '0' and <= '9' or >= 'a' and <= 'z')
                {
                    builder.Append(character);
                }
                else if (character is >= 'A' and <= 'Z')
                {
                    builder.Append((char)(character + 32));
                }
            }

            return builder.ToString();
        }

        public string GenerateLegacy(prireTec.classes.solsaTec.cylatroZahlungsabgleichumsatz umsatz)
        {
            return GenerateLegacy(umsatz.cKonto,
                umsatz.cKontozusatz,
                umsatz.cName,
                umsatz.dBuchungsdatum,
                umsatz.Betrag,
                umsatz.cWaehrungISO,
                umsatz.cVerwendungszweck);
        }
    }
}
