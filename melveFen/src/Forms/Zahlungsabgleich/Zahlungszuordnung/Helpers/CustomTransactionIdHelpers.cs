/*
 * Derives a transaction id for a bank transaction by hashing its account, account suffix, name,
 * booking date, amount, currency and normalized purpose text. Both extension overloads map their
 * entity's fields onto the seven-argument method in the same order, so equal data yields the same
 * id from either type. CustomTransactionIdService exposes the entity overload through
 * ICustomTransactionIdService.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using CYLATRO.Wawi.CoreConnector.Contracts.Zahlungen;
using lanvaFen;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;


namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Helpers
{
    public static class CustomTransactionIdExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenerateTransactionId(this IZahlungsabgleichUmsatz umsatz)
        {
            return GenerateTransactionId(
                umsatz.Konto,
                umsatz.Kontozusatz,
                umsatz.Name,
                umsatz.Buchungsdatum,
                umsatz.Betrag,
                umsatz.Waehrung,
                umsatz.Verwendungszweck
            );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenerateTransactionId(this cylatroZahlungsabgleichumsatz umsatz)
        {
            return GenerateTransactionId(
                umsatz.cKonto,
                umsatz.cKontozusatz,
                umsatz.cName,
                umsatz.dBuchungsdatum,
                umsatz.Betrag,
                umsatz.cWaehrungISO,
                umsatz.cVerwendungszweck
            );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenerateTransactionId(
            string konto,
            string kontozusatz,
            string name,
            DateTime buchungsdatum,
            decimal betrag,
            string waehrung,
            string verwendungszweck)
        {
            // The fields are joined with no separators under the invariant culture, so the date
            // and decimal text do not depend on the machine's locale. The amount is first rounded
            // to two places away from zero, so 10.005 becomes 10.01. The purpose text passes
            // through the SEPA normalizer before hashing.
            return HashFactory.GetHash(
                string.Format(
                    CultureInfo.InvariantCulture,
                    "{0}{1}{2}{3}{4}{5}{6}",
                    konto,
                    kontozusatz,
                    name,
                    buchungsdatum,
                    Math.Round(betrag, 2, MidpointRounding.AwayFromZero),
                    waehrung,
                    SepaTransactionIdService.NormalizeForTransactionIdHash(verwendungszweck)
                )
            );
        }
    }
    
    
    public class CustomTransactionIdService : ICustomTransactionIdService
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GenerateTransactionId(cylatroZahlungsabgleichumsatz umsatz)
        {
            return umsatz.GenerateTransactionId();
        }
    }
}
