/*
 * Holds a user's contact details, role flags and WawiVersion, all set at once through the
 * constructor. Unlike the neighbouring types, it has no DataContract attributes.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log
{
    public class LogUser
    {
        /// <summary>
        /// The constructor copies its fourteen arguments into the same-named properties. Eleven of
        /// them are strings passed by position, so swapping two of them still compiles and silently
        /// puts the data in the wrong property.
        /// </summary>
        public LogUser(string mongoDbId, string company, string firstname, string lastname, string address,
            string zipCode, string city, string country, string email, string phone,
            bool hasWawi, bool isMerchant, bool isFulfiller, string wawiVersion)
        {
            MongoDbId = mongoDbId;
            Company = company;
            Firstname = firstname;
            Lastname = lastname;
            Address = address;
            ZipCode = zipCode;
            City = city;
            Country = country;
            Email = email;
            Phone = phone;
            HasWawi = hasWawi;
            IsMerchant = isMerchant;
            IsFulfiller = isFulfiller;
            WawiVersion = wawiVersion;
        }

        /// <summary>
        /// The setters are public, so any value can still change after construction.
        /// </summary>
        public string MongoDbId { get; set; }
        public string Company { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Address { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public bool HasWawi { get; set; }
        public bool IsMerchant { get; set; }
        public bool IsFulfiller { get; set; }
        public string WawiVersion { get; set; }
    }
}
