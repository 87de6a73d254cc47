/*
 * Reads the EBICS module settings from either of two stored forms so they can be migrated.
 * Deserialize handles empty input with defaults, a legacy form whose parts are joined by a
 * separator, and the JSON form, which goes through the JsonConstructor. Contact and accounts are
 * held as objects but read and written as XML strings through ContactXml and AccountsXml, using
 * the migration extension methods. The two private fetch flags are exposed together as the
 * BookingStatus enum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Modules;
using Newtonsoft.Json;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.UpdateMigrationen.KontoeinstellungenMigration.EBICS
{
    /// <summary>
    /// Wird verwendet um die Kontoeinstellungen des EBICS-Moduls zu speichern/laden.
    /// </summary>
    internal sealed class EbicsAccountSettingsBeforeMigration
    {
        /// <summary>
        /// Trennzeichen in den alten Kontoeinstellungen.
        /// </summary>
        private const string OldSettingsSeparator = "[#CYLATRO#]";

        /// <summary>
        /// Chains to the private constructor with an empty contact and no accounts, so defaults
        /// come from the per-account settings; the stored values below then replace them.
        /// </summary>
        [JsonConstructor]
        public EbicsAccountSettingsBeforeMigration(
            [JsonProperty("Settings")] IDictionary<string, ZahlungsabgleichKontoEinstellungenMigration> settings,
            [JsonProperty("Contact")] string contact,
            [JsonProperty("Accounts")] string[] accounts,
            [JsonProperty(nameof(FetchNonBookedTransactions))] bool fetchNonBookedTransactions,
            [JsonProperty(nameof(UseBatchBookings))] bool useBatchBookings,
            [JsonProperty(nameof(UseDebug))] bool useDebug,
            [JsonProperty("UseSepaFormat")] bool? useSepaFormat,
            [JsonProperty(nameof(FetchMethod))] int? fetchMethod,
            [JsonProperty(nameof(FetchBookedTransactions), DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue(true)] bool fetchBookedTransactions) : this(new EbicsContact(), settings, [])
        {
            // Replaces the empty contact from the chained constructor; null or empty XML still
            // leaves a fresh empty contact.
            ContactXml = contact;
            // The AccountsXml setter turns null or an empty array into an empty Accounts array.
            AccountsXml = accounts;
            FetchNonBookedTransactions = fetchNonBookedTransactions;
            FetchBookedTransactions = fetchBookedTransactions;
            UseBatchBookings = useBatchBookings;
            UseDebug = useDebug;
            // A defined stored FetchMethod wins; otherwise the older UseSepaFormat flag decides,
            // and if neither is present the value from the chained constructor stays. Example:
            // fetchMethod 99 (not defined) with useSepaFormat false gives Swift.
            if (fetchMethod.HasValue && Enum.IsDefined(typeof(EbicsFetchMethodMigration), fetchMethod.Value))
            {
                FetchMethod = (EbicsFetchMethodMigration)fetchMethod.Value;
            }
            else if (useSepaFormat.HasValue)
            {
                FetchMethod = useSepaFormat.Value ? EbicsFetchMethodMigration.Sepa : EbicsFetchMethodMigration.Swift;
            }
        }

        /// <summary>
        /// With no per-account settings, the private constructor takes its empty branch: Sepa,
        /// batch bookings on, only booked transactions.
        /// </summary>
        public EbicsAccountSettingsBeforeMigration(
            EbicsContact contact) : this(contact, new Dictionary<string, ZahlungsabgleichKontoEinstellungenMigration>(), [])
        {
        }

        private EbicsAccountSettingsBeforeMigration(
            EbicsContact contact,
            IDictionary<string, ZahlungsabgleichKontoEinstellungenMigration> einstellungen,
            EbicsAccountInfo[] accounts)
        {
            Contact = contact;
            Accounts = accounts;
            Kontoeinstellungen = einstellungen;
            // Legacy per-account flags are merged: if any account fetched pre-booked transactions
            // or used batch bookings, that flag is set for the whole module, and the method is
            // Swift.
            if (Kontoeinstellungen.Any())
            {
                FetchNonBookedTransactions = Kontoeinstellungen.Any(kvp => kvp.Value.VorgemerkteUmsatzeAbholenDeprecated);
                FetchBookedTransactions = true;
                UseBatchBookings = Kontoeinstellungen.Any(kvp => kvp.Value.SammelbuchungVerwendenDeprecated);
                FetchMethod = EbicsFetchMethodMigration.Swift;
            }
            else
            {
                // Defaults when no per-account settings exist.
                FetchNonBookedTransactions = false;
                FetchBookedTransactions = true;
                UseBatchBookings = true;
                FetchMethod = EbicsFetchMethodMigration.Sepa;
            }
        }

        /// <summary>
        /// Kontoeinstellungen
        /// </summary>
        [JsonProperty("Settings")]
        public IDictionary<string, ZahlungsabgleichKontoEinstellungenMigration> Kontoeinstellungen { get; }

        /// <summary>
        /// Gibt an ob Buchungen gesammelt angelegt werden sollen.
        /// </summary>
        [JsonProperty(nameof(UseBatchBookings))]
        public bool UseBatchBookings { get; set; }

        [JsonProperty(nameof(UseDebug))]
        public bool UseDebug { get; set; }

        /// <summary>
        /// Abholmethode.
        /// </summary>
        [JsonProperty(nameof(FetchMethod))]
        public EbicsFetchMethodMigration FetchMethod { get; set; }

        /// <summary>
        /// Kontaktdaten
        /// </summary>
        [JsonIgnore]
        public EbicsContact Contact { get; set; }

        /// <summary>
        /// EBICS Konten
        /// </summary>
        [JsonIgnore]
        public EbicsAccountInfo[] Accounts { get; set; }

        /// <summary>
        /// Gibt an, welche Umsätze abgeholt werden sollen.
        /// </summary>
        [JsonIgnore]
        public SepaTransactionBookingStatusMigration BookingStatus
        {
            // Both flags true gives AllTransactions, only non-booked gives
            // OnlyNonBookedTransactions, and booked-only or both false gives
            // OnlyBookedTransactions. So reading and writing back with both flags false sets
            // FetchBookedTransactions to true.
            get
            {
                if (FetchNonBookedTransactions)
                {
                    if (!FetchBookedTransactions)
                    {
                        return SepaTransactionBookingStatusMigration.OnlyNonBookedTransactions;
                    }

                    return SepaTransactionBookingStatusMigration.AllTransactions;
                }

                return SepaTransactionBookingStatusMigration.OnlyBookedTransactions;
            }
            set
            {
                switch (value)
                {
                    case SepaTransactionBookingStatusMigration.OnlyBookedTransactions:
                        FetchBookedTransactions = true;
                        FetchNonBookedTransactions = false;
                        break;
                    case SepaTransactionBookingStatusMigration.OnlyNonBookedTransactions:
                        FetchBookedTransactions = false;
                        FetchNonBookedTransactions = true;
                        break;
                    case SepaTransactionBookingStatusMigration.AllTransactions:
                        FetchBookedTransactions = true;
                        FetchNonBookedTransactions = true;
                        break;
                    default:
                        // Values outside the three cases are rejected.
                        throw new ArgumentOutOfRangeException(nameof(value), value, null);
                }
            }
        }

        /// <summary>
        /// Kontaktdaten des EBICS Kontos
        /// </summary>
        [JsonProperty("Contact")]
        public string? ContactXml
        {
            get
            {
                // A null contact is written as null; otherwise as XML in the extension method's
                // default version.
                var ebicsContact = Contact;
                if (ebicsContact == null) return null;
                return ebicsContact.SaveXmlMigration();
            }
            private set
            {
                Contact = new EbicsContact();
                if (!string.IsNullOrEmpty(value))
                {
                    // Parsed with the extension's default version, unlike the legacy path in
                    // Deserialize, which reads H003.
                    Contact.LoadXmlMigration(value!);
                }
            }
        }

        /// <summary>
        /// Die EBICS Konten
        /// </summary>
        [JsonProperty("Accounts")]
        public string[] AccountsXml
        {
            get
            {
                // Each account is written as its own XML string, in array order.
                return Accounts
                    .Select(account => account.SaveXmlMigration())
                    .ToArray();
            }
            private set
            {
                if (value != null && value.Any())
                {
                    Accounts = value
                        .Select(s =>
                        {
                            // No try/catch here, unlike ParseAccountInfo, so an unreadable account
                            // fragment makes deserialization fail.
                            var account = new EbicsAccountInfo();
                            account.LoadXmlMigration(s);
                            return account;
                        })
                        .ToArray();
                }
                else
                {
                    Accounts = [];
                }
            }
        }

        /// <summary>
        /// Gibt an ob vorgemerkte Umsätze (nicht gebucht) abgeholt werden sollen.
        /// </summary>
        [JsonProperty(nameof(FetchNonBookedTransactions))]
        private bool FetchNonBookedTransactions { get; set; } = false;

        /// <summary>
        /// Gibt an ob gebuchte Umsätze abgeholt werden sollen.
        /// </summary>
        /// <remarks>
        /// Der Standardwert wird nur generiert falls in den gespeicherten
        /// Einstellungen kein Wert vorhanden ist.
        /// </remarks>
        [JsonProperty(
            nameof(FetchBookedTransactions),
            DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(true)]
        private bool FetchBookedTransactions { get; set; }

        /// <summary>
        /// Versucht die Kontodatan anhand der übergebenen Daten zu deserialisieren.
        /// </summary>
        /// <param name="serializedSettings">
        /// Serialisiert die Einstellungen auszulesen.
        /// </param>
        /// <returns>
        /// Die Kontodaten oder <c>null</c> falls das Deserialisieren fehlschlägt.
        /// </returns>
        public static EbicsAccountSettingsBeforeMigration Deserialize(string serializedSettings)
        {
            if (string.IsNullOrEmpty(serializedSettings))
            {
                // Same result as the public constructor with an empty contact.
                return new EbicsAccountSettingsBeforeMigration(new EbicsContact(), new Dictionary<string, ZahlungsabgleichKontoEinstellungenMigration>(), []);
            }

            // The legacy form is detected only by whether the separator occurs in the text.
            if (serializedSettings.Contains(OldSettingsSeparator))
            {
                // Part 0 is contact XML, part 1 is JSON with per-account settings, parts 2 and up
                // are one account XML each. Example: "C", "S", "A1", "A2" joined by the separator
                // gives contact C, settings S and accounts A1 and A2.
                var fragments = serializedSettings.Split([OldSettingsSeparator], StringSplitOptions.None);

                var contact = new EbicsContact();
                contact.LoadXmlMigration(fragments[0], EbicsVersion.H003);
                var settings = JsonConvert.DeserializeObject<ZahlungsabgleichBankkontaktEinstellungenDeprecatedMigration>(fragments[1])!;
                // Accounts that fail to parse come back as null and are dropped, so the array can
                // be shorter than the number of parts after the second.
                var accounts = fragments
                    .Skip(2)
                    .Select(ParseAccountInfo)
                    .Where(data => data is not null)
                    .ToArray();
                return new EbicsAccountSettingsBeforeMigration(contact, settings.Kontoeinstellungen, accounts!);
            }

            // Non-legacy text is read as JSON through the JsonConstructor.
            return JsonConvert.DeserializeObject<EbicsAccountSettingsBeforeMigration>(serializedSettings)!;
        }

        /// <summary>
        /// Any exception while loading is written to the trace and turned into null.
        /// </summary>
        private static EbicsAccountInfo? ParseAccountInfo(string data)
        {
            try
            {
                var account = new EbicsAccountInfo();
                account.LoadXmlMigration(data);
                return account;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return null;
            }
        }
    }
}
