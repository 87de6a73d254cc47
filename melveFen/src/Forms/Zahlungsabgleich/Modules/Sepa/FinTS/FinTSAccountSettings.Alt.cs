using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using Newtonsoft.Json;
using Galvira.FinTS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS
{
    /// <summary>
    /// Kontoeinstellungen für FinTS Konten.
    /// </summary>
    internal class FinTSAccountSettings
    {
        /// <summary>
        /// Settings saved in the older format join the contact XML and the account JSON with this
        /// marker; Deserialize uses it to tell the two formats apart.
        /// </summary>
        private const string OldSettingsSeparator = "[#CYLATRO#]";

        /// <summary>
        /// Instantiiert eine Instanz der <see cref="FinTSAccountSettings"/> Klasse.
        /// </summary>
        [JsonConstructor]
        public FinTSAccountSettings([JsonProperty("Settings")] IDictionary<string, ZahlungsabgleichKontoEinstellungen> settings,
                                    [JsonProperty("Contact")] string contact,
                                    [JsonProperty("FetchNonBookedTransactions")] bool fetchNonBookedTransactions,
                                    [JsonProperty("UseBatchBookings")] bool useBatchBookings,
                                    [JsonProperty("UseDebug")] bool useDebug,
                                    [JsonProperty("UseScripting")] bool useScripting,
                                    [JsonProperty("FetchMethod")] int? fetchMethod)
            : this(new FinContact(), settings)
        {
            // The contact is built empty through the private constructor and only gets loaded when
            // XML is present, so a missing or empty "Contact" still produces a usable object.
            if (!string.IsNullOrEmpty(contact))
            {
                Contact.LoadXml(contact);
            }

            // These assignments replace the defaults set by the private constructor, so for JSON
            // input the stored flags always win.
            FetchNonBookedTransactions = fetchNonBookedTransactions;
            UseBatchBookings = useBatchBookings;
            UseDebug = useDebug;
            UseScripting = useScripting;

            // A missing or unknown numeric value for the fetch method falls back to Swift, so an
            // out-of-range number in stored JSON never reaches the enum.
            if (fetchMethod != null && Enum.IsDefined(typeof(FinTsFetchMethod), fetchMethod.Value))
            {
                FetchMethod = (FinTsFetchMethod)fetchMethod.Value;
            }
            else
            {
                FetchMethod = FinTsFetchMethod.Swift;
            }
        }

        private FinTSAccountSettings(FinContact finContact, IDictionary<string, ZahlungsabgleichKontoEinstellungen> einstellungen)
        {
            Contact = finContact;
            Kontoeinstellungen = einstellungen;
            // The defaults depend on whether accounts already exist. Settings that carry accounts,
            // which is the legacy path, keep Swift and derive the non-booked flag from the old
            // per-account flag. Fresh, empty settings start with Sepa.
            if (Kontoeinstellungen.Any())
            {
#pragma warning disable CS0618 // object should not be used / will be deprecated
                // If any single account had the deprecated flag set, non-booked fetching is turned
                // on for the whole connection.
                FetchNonBookedTransactions = Kontoeinstellungen.Any(kvp => kvp.Value.VorgemerkteUmsatzeAbholenDeprecated);
#pragma warning restore CS0618 // object should not be used / will be deprecated
                UseBatchBookings = true;
                FetchMethod = FinTsFetchMethod.Swift;
            }
            else
            {
                FetchNonBookedTransactions = false;
                UseBatchBookings = true;
                FetchMethod = FinTsFetchMethod.Sepa;
            }
        }

        /// <summary>
        /// Dictionary aus KontoNummer auf Kontoeinstellungen.
        /// </summary>
        [JsonProperty("Settings")]
        public IDictionary<string, ZahlungsabgleichKontoEinstellungen> Kontoeinstellungen { get; }

        /// <summary>
        /// Die Methode, die vom Abgleich verwendet wird.
        /// </summary>
        [JsonProperty("FetchMethod")]
        public FinTsFetchMethod FetchMethod { get; set; }

        /// <summary>
        /// Erfasst, ob Umsätze, die vorgemerkt sind, ebenfalls abgeholt werden sollen.
        /// </summary>
        [JsonProperty("FetchNonBookedTransactions")]
        public bool FetchNonBookedTransactions { get; set; }

        /// <summary>
        /// Verwendet, vorhandene Batch-Bookings tatsächlich auszuwerten.
        /// </summary>
        [JsonProperty("UseBatchBookings")]
        public bool UseBatchBookings { get; set; }

        /// <summary>
        /// Fintenet-Client Debug-Message Callback verwendet.
        /// </summary>
        [JsonProperty("UseDebug")]
        public bool UseDebug { get; set; }

        /// <summary>
        /// Fintenet-Client Scripting verwendet.
        /// </summary>
        [JsonProperty("UseScripting")]
        public bool UseScripting { get; set; }

        /// <summary>
        /// FinTS Kontakt.
        /// </summary>
        [JsonIgnore]
        public FinContact Contact { get; set; }

        /// <summary>
        /// FinTS Kontakt für JSON.
        /// </summary>
        [JsonProperty("Contact")]
        public string ContactXml => Contact?.SaveXml();

        /// <summary>
        /// Holt die Kontoeinstellungen eines mit FinTS eingerichteten Kontos aus <see cref="FinTSAccountSettings"/>.
        /// </summary>
        /// <param name="konto">Name des Kontos.</param>
        /// <returns>Kontoeinstellungen des Kontos.</returns>
        public ZahlungsabgleichKontoEinstellungen GetSettingsFor(string konto)
        {
            // The indexer throws KeyNotFoundException for an account that has no stored settings;
            // callers must pass a key that exists.
            return Kontoeinstellungen[konto];
        }

        /// <summary>
        /// Initialisiert leere <see cref="FinTSAccountSettings"/>.
        /// </summary>
        /// <param name="contact"><see cref="FinContact"/> für Initialisierung</param>
        /// <returns>FinTSKontoEinstellungen</returns>
        public static FinTSAccountSettings Initialize(FinContact contact)
        {
            // Empty settings go through the private constructor, so a new connection starts with
            // FetchMethod Sepa and UseBatchBookings true.
            return new FinTSAccountSettings(contact, new Dictionary<string, ZahlungsabgleichKontoEinstellungen>());
        }

        /// <summary>
        /// De-serialisiert <paramref name="serializedSettings"/> zu <see cref="FinTSAccountSettings"/>.
        /// </summary>
        /// <param name="serializedSettings">Serialisierte Einstellungen.</param>
        /// <returns>FinTSAccountSettings.</returns>
        public static FinTSAccountSettings Deserialize(string serializedSettings)
        {
            // A null or empty string gives an empty contact and no accounts, so the defaults
            // become Sepa fetching and batch bookings.
            if (string.IsNullOrEmpty(serializedSettings))
            {
                return new FinTSAccountSettings(new FinContact(), new Dictionary<string, ZahlungsabgleichKontoEinstellungen>());
            }

            if (serializedSettings.Contains(OldSettingsSeparator))
            {
                // The old format is expected to be "contactXml[#CYLATRO#]accountJson"; parts[0] is the
                // contact and parts[1] the account settings, and any further parts are ignored.
                string[] parts = serializedSettings.Split(new[] { OldSettingsSeparator }, StringSplitOptions.None);
                FinContact finContact = new FinContact();
                finContact.LoadXml(parts[0]);
                var zkbSettings = JsonConvert.DeserializeObject<ZahlungsabgleichBankkontaktEinstellungenDeprecated>(parts[1]);
                // The old format goes through the private constructor, so UseDebug and
                // UseScripting stay false and FetchMethod becomes Swift.
                return new FinTSAccountSettings(finContact, zkbSettings.Kontoeinstellungen);
            }

            // Anything without the separator is treated as the current JSON format and is bound
            // through the JsonConstructor.
            return JsonConvert.DeserializeObject<FinTSAccountSettings>(serializedSettings);
        }

        /// <summary>
        /// Serialisiert <see cref="FinTSAccountSettings"/>.
        /// </summary>
        /// <returns>Serialisierte Einstellung.</returns>
        public string Serialize()
        {
            // ContactXml is written under "Contact", so the JSON round-trips through the
            // constructor parameter with the same name.
            return JsonConvert.SerializeObject(this, Formatting.None, new CompactedOutputJsonSerializerSettings());
        }
    }
}
