/*
 * Builds an HTTP Basic authorization value from a user name and password; Authorization holds it
 * once Authorize has run and is null before that.
 */
using System.Text;

namespace melveFen.Classes.plattformen.calls.CallHelperServices
{
    internal class CallAuthorization
    {
        internal string Authorization { get; private set; }
        
        internal void Authorize(string user, string password)
        {
            // User and password are joined with a colon before encoding, so user "a" and password
            // "b" give "Basic YTpi".
            var authUserPw = GetEncodedBytes(user + ":" + password);
            var encodedAuthUser = System.Convert.ToBase64String(authUserPw);
            Authorization = "Basic " + encodedAuthUser;
        }
        
        private static byte[] GetEncodedBytes(string input)
        {
            return Encoding.GetEncoding("ISO-8859-1").GetBytes(input);
        }
    }
}
