/*
 * Reports whether a TCP port is free on this machine by checking it against the active TCP
 * listeners. Outgoing connections on that port are not counted.
 */
using System.Linq;
using System.Net.NetworkInformation;

#nullable enable

namespace melveFen.Classes.Sync
{
#pragma warning disable CA1416 // Validate platform compatibility
    public class PosServerStartupChecks
    {
        public bool IsPortOpen(int port)
        {
            var ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            var tcpConnInfoArray = ipGlobalProperties.GetActiveTcpListeners();
            var openPorts = tcpConnInfoArray.Select(item => item.Port).ToList();
            var isPortTaken = openPorts.Contains(port);
            // True means no listener uses the port.
            return !isPortTaken;
        }
        
    }
#pragma warning restore CA1416 // Validate platform compatibility
}
