/*
 * Picks the date from which account turnovers are looked at: a fixed span before now when there is
 * no account or no stored turnover, otherwise a span before the last booking date.
 */
using System;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Modules
{
    internal static class ZahlungsabgleichKontoExtensions
    {
        public static DateTime GetStartDateSinceLastBooking(this IZahlungsabgleichKonto? konto, int daysBeforeLastBooking, int daysBeforeNowIfNoBookingExists)
        {
            var startDate = DateTime.Now.AddDays(-daysBeforeNowIfNoBookingExists);

            if (konto == null)
            {
                return startDate;
            }

            // Only the first returned turnover counts; with daysBeforeLastBooking of 3 the start
            // lies three days before its booking date.
            if (cylatroZahlungsabgleichumsatzList.FindLastUmsatzByModulAndKontoidentifikation(konto.Modul.InstanceId, konto.Identifikation).FirstOrDefault() is {} lastUmsatz)
            {
                startDate = lastUmsatz.dBuchungsdatum.AddDays(-daysBeforeLastBooking);
            }

            return startDate;
        }
    }
}
