/*
 * Groups one reply's response code, authentication token string and Licenses object as settable
 * properties.
 */
namespace melveFen.Classes.License.Template
{
    public class LicensesResponse
    {
        public LicResponseCode ResponseCode { get; set; }

        public string AuthToken { get; set; }

        public Licenses Licenses { get; set; }
    }
}
