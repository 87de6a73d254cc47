namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Calls.Response.Events
{
    /// <summary>
    /// An address of an SCX event (the buyer's billing or shipping address of a channel order), with the members the order
    /// mapping reads (in no file, written from its callers).
    /// </summary>
    public class ScxAddress
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>"male", "female", another value (Divers) or empty.</summary>
        public string Gender { get; set; }

        public string CompanyName { get; set; }

        public string Street { get; set; }

        public string HouseNumber { get; set; }

        public string Addition { get; set; }

        public string Postcode { get; set; }

        public string City { get; set; }

        /// <summary>The country's ISO code (dbo.tLand.cISO).</summary>
        public string Country { get; set; }

        public string Phone { get; set; }

        public string EMail { get; set; }
    }
}
