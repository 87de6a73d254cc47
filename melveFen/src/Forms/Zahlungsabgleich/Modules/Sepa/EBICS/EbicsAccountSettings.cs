/*
 * Holds the EBICS fetch options for one setup and persists them as JSON through Newtonsoft.Json.
 * The contact and each account are stored as XML strings, written with SaveXml and rebuilt with
 * LoadXml. Reading goes through the JSON constructor, which first takes the defaults from the
 * private constructor and then overwrites them with the stored values. Two private flags reach
 * callers only as the combined BookingStatus, and FetchMethod falls back to Sepa when the stored
 * number is missing or unknown.
 */
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Extensions;
using Newtonsoft.Json;
using Galvira.EBICS;
using System;
using System.Linq;
using EbicsContactExtension = melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Extensions.EbicsContactExtension;

#nullable enable
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS
{
    sealed class EbicsAccountSettings
    {
        /// <summary>
        /// Newtonsoft.Json calls this when reading; the contact and account strings go through the
        /// private XML setters, so a null or empty contact yields a fresh EbicsContact and a null
        /// or empty account list yields an empty array.
        /// </summary>
        [JsonConstructor]
        public EbicsAccountSettings(
            [JsonProperty("Contact")] string contact,
            [JsonProperty("Accounts")] string[] accounts,
            [JsonProperty("FetchNonBookedTransactions")] bool fetchNonBookedTransactions,
            [JsonProperty("UseBatchBookings")] bool useBatchBookings,
            [JsonProperty("UseDebug")] bool useDebug,
            [JsonProperty("FetchMethod")] int? fetchMethod,
            [JsonProperty("FetchBookedTransactions", DefaultValueHandling = DefaultValueHandling.Populate),
             System.ComponentModel.DefaultValue(true)] bool fetchBookedTransactions)
            : this(new EbicsContact(), Array.Empty<EbicsAccountInfo>())
        {
            ContactXml = contact;
            AccountsXml = accounts;
            FetchNonBookedTransactions = fetchNonBookedTransactions;
            // A missing FetchBookedTransactions key arrives here as true because of the Populate
            // handling with DefaultValue(true), so settings stored without that key keep fetching
            // booked transactions.
            FetchBookedTransactions = fetchBookedTransactions;
            UseBatchBookings = useBatchBookings;
            UseDebug = useDebug;

            // Enum.IsDefined rejects numbers with no matching EbicsFetchMethod member, so both an
            // out-of-range stored number and a null from an absent key end up as Sepa.
            if (fetchMethod.HasValue && Enum.IsDefined(typeof(EbicsFetchMethod), fetchMethod.Value))
            {
                FetchMethod = (EbicsFetchMethod)fetchMethod.Value;
            }
            else
            {
                FetchMethod = EbicsFetchMethod.Sepa;
            }
        }

        public EbicsAccountSettings(EbicsContact contact)
            : this(contact, Array.Empty<EbicsAccountInfo>())
        { }

        public EbicsAccountSettings() : this(new EbicsContact(), Array.Empty<EbicsAccountInfo>())
        {
        }

        /// <summary>
        /// Every public constructor chains here for the defaults: booked transactions only, no
        /// batch bookings and the Sepa fetch method; UseDebug is not set here and stays false.
        /// </summary>
        private EbicsAccountSettings(EbicsContact contact, EbicsAccountInfo[] accounts)
        {
            Contact = contact;
            Accounts = accounts;
            FetchNonBookedTransactions = false;
            FetchBookedTransactions = true;
            UseBatchBookings = false;
            FetchMethod = EbicsFetchMethod.Sepa;
        }

        [JsonProperty("UseBatchBookings")]
        public bool UseBatchBookings { get; set; }

        [JsonProperty("UseDebug")]
        public bool UseDebug { get; set; }

        [JsonProperty("FetchMethod")]
        public EbicsFetchMethod FetchMethod { get; set; }

        [JsonIgnore]
        public EbicsContact Contact { get; set; }

        [JsonIgnore]
        public EbicsAccountInfo[] Accounts { get; set; }

        /// <summary>
        /// Reading gives AllTransactions when both flags are true and OnlyNonBookedTransactions
        /// when only the non-booked flag is true; every other combination, including both flags
        /// false, reports OnlyBookedTransactions.
        /// </summary>
        [JsonIgnore]
        public SepaTransactionBookingStatus BookingStatus
        {
            get
            {
                if (FetchNonBookedTransactions)
                {
                    if (!FetchBookedTransactions)
                    {
                        return SepaTransactionBookingStatus.OnlyNonBookedTransactions;
                    }

                    return SepaTransactionBookingStatus.AllTransactions;
                }

                return SepaTransactionBookingStatus.OnlyBookedTransactions;
            }
            set
            {
                switch (value)
                {
                    case SepaTransactionBookingStatus.OnlyBookedTransactions:
                        FetchBookedTransactions = true;
                        FetchNonBookedTransactions = false;
                        break;

                    case SepaTransactionBookingStatus.OnlyNonBookedTransactions:
                        FetchBookedTransactions = false;
                        FetchNonBookedTransactions = true;
                        break;

                    case SepaTransactionBookingStatus.AllTransactions:
                        FetchBookedTransactions = true;
                        FetchNonBookedTransactions = true;
                        break;

                    // A value outside the three handled members throws and leaves both flags
                    // unchanged.
                    default:
                        throw new ArgumentOutOfRangeException(nameof(value), value, null);
                }
            }
        }

        [JsonProperty("Contact")]
        public string? ContactXml
        {
            get => Contact?.SaveXml();
            private set
            {
                // A new contact is created before loading, so an empty stored string resets the
                // contact instead of keeping the previous one.
                Contact = new EbicsContact();
                if (!string.IsNullOrEmpty(value))
                {
                    Contact.LoadXml(value!);
                }
            }
        }

        [JsonProperty("Accounts")]
        public string[] AccountsXml
        {
            // Each account is written as its own XML string, in array order.
            get => Accounts.Select(account => account.SaveXml()).ToArray();
            private set
            {
                if (value is not null && value.Any())
                {
                    Accounts = value.Select(s =>
                                    {
                                        var temp = new EbicsAccountInfo();
                                        temp.LoadXml(s);

                                        return temp;
                                    }).ToArray();
                }
                else
                {
                    Accounts = Array.Empty<EbicsAccountInfo>();
                }
            }
        }

        [JsonProperty("FetchNonBookedTransactions")]
        private bool FetchNonBookedTransactions { get; set; }

        [JsonProperty("FetchBookedTransactions", DefaultValueHandling = DefaultValueHandling.Populate), System.ComponentModel.DefaultValue(true)]
        private bool FetchBookedTransactions { get; set; }
    }
}
