/*
 * Per-account payment-matching settings serialized with Newtonsoft in opt-in mode. The three
 * integer keys are always written. Each boolean flag is left out of the JSON when it equals its
 * declared default, and falls back to that default when missing. The copy constructor transfers
 * all seven settings one by one.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ZahlungsabgleichKontoEinstellungen
    {
        /// <summary>
        /// DefaultValue(true) and the initializer must agree. With Ignore, a true value is not
        /// written, and reading JSON without the key leaves the initializer's true. If they
        /// differed, a saved value could come back changed.
        /// </summary>
        [DefaultValue(true)]
        [JsonProperty("Visible", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ZahlungsabgleichKontoEinstellungen()
        {
            
        }

        /// <summary>
        /// Copies every field, including AutomatischerAbgleichGesperrt.
        /// </summary>
        public ZahlungsabgleichKontoEinstellungen(ZahlungsabgleichKontoEinstellungen einstellungen)
        {
            // Derived copy constructors chain here, so a null source fails at this check before
            // any derived field is touched.
            if (einstellungen == null) throw new ArgumentNullException(nameof(einstellungen));

            InternerZahlungsartenschluesselLastschrift = einstellungen.InternerZahlungsartenschluesselLastschrift;
            InternerZahlungsartenschluesselRueckbuchung = einstellungen.InternerZahlungsartenschluesselRueckbuchung;
            InternerZahlungsartenschluesselUeberweisung = einstellungen.InternerZahlungsartenschluesselUeberweisung;
            Visible = einstellungen.Visible;
            // The deprecated flags keep their original JSON names, so existing stored settings
            // still map onto these properties.
            VorgemerkteUmsatzeAbholenDeprecated = einstellungen.VorgemerkteUmsatzeAbholenDeprecated;
            SammelbuchungVerwendenDeprecated = einstellungen.SammelbuchungVerwendenDeprecated;
            AutomatischerAbgleichGesperrt = einstellungen.AutomatischerAbgleichGesperrt;
        }

        /// <summary>
        /// These integer properties have no DefaultValueHandling, so they are always serialized,
        /// including a value of 0.
        /// </summary>
        [JsonProperty("InternerZahlungsartenschluesselUeberweisung")]
        public int InternerZahlungsartenschluesselUeberweisung { get; set; }

        [JsonProperty("InternerZahlungsartenschluesselLastschrift")]
        public int InternerZahlungsartenschluesselLastschrift { get; set; }

        [JsonProperty("InternerZahlungsartenschluesselRueckbuchung")]
        public int InternerZahlungsartenschluesselRueckbuchung { get; set; }

        [DefaultValue(false)]
        [JsonProperty("VorgemerkteUmsatzeAbholen", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool VorgemerkteUmsatzeAbholenDeprecated { get; set; }

        [DefaultValue(false)]
        [JsonProperty("SammelbuchungVerwenden", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool SammelbuchungVerwendenDeprecated { get; set; }

        /// <summary>
        /// Only true is written to JSON. A missing key reads back as false.
        /// </summary>
        [DefaultValue(false)]
        [JsonProperty("AutomatischerAbgleichGesperrt", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool AutomatischerAbgleichGesperrt { get; set; }
    }
}
