/*
 * Bank contact model holding a name (Bezeichnung) and a description. It can be created empty,
 * created from a required name, or overwritten field by field from another instance.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models
{
    public class ZahlungsabgleichBankkontakt : IZahlungsabgleichBankkontakt
    {
        public ZahlungsabgleichBankkontakt()
        {
            // Default constructor.
        }
        public ZahlungsabgleichBankkontakt(string bezeichnung, string beschreibung = "")
        {
            // A whitespace-only name is rejected too, still as ArgumentNullException. The
            // description defaults to an empty string, not null.
            if (string.IsNullOrWhiteSpace(bezeichnung))
                throw new ArgumentNullException(nameof(bezeichnung));

            Bezeichnung = bezeichnung;
            Beschreibung = beschreibung;
        }

        public string Beschreibung { get; set; }
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Copies the values of another instance.
        /// </summary>
        /// <param name="other">The other instance to copy from</param>
        public virtual void UpdateFromOther(ZahlungsabgleichBankkontakt other)
        {
            // There is no null check, so a null argument throws NullReferenceException on this
            // first read.
            Beschreibung = other.Beschreibung;
            Bezeichnung = other.Bezeichnung;
        }
    }
}
