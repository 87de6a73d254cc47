using System.Net;
using System.Net.Sockets;

namespace melveFen.Classes
{
    /// <summary>
    /// Name resolution checks.
    /// </summary>
    public static class DNSTools
    {
        /// <summary>
        /// 0 when sDomain resolves to at least one IP address, 1 when it does not.
        /// </summary>
        public static int CheckIP(string sDomain)
        {
            try
            {
                return Dns.GetHostAddresses(sDomain).Length > 0 ? 0 : 1;
            }
            catch (SocketException)
            {
                return 1;
            }
            catch (System.ArgumentException)
            {
                return 1;
            }
        }
    }
}
