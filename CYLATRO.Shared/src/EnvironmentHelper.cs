using System;

namespace CYLATRO.Shared
{
    public static class EnvironmentHelper
    {
        /// <summary>
        /// True on a machine of the maker's own domain (<c>CYLATRO</c>), where diagnostics may show more.
        /// </summary>
        public static bool IsCYLATROMachine =>
            string.Equals(Environment.UserDomainName, "CYLATRO", StringComparison.OrdinalIgnoreCase);

        /// <summary>The name of this machine.</summary>
        public static string LocalMachineName => Environment.MachineName;

        /// <summary>
        /// The name of the machine the user sits at: in a remote desktop session the client's name, else this machine's.
        /// </summary>
        public static string LocalOrRemoteMachineName =>
            Environment.GetEnvironmentVariable("CLIENTNAME") is { Length: > 0 } clientName ? clientName : Environment.MachineName;
    }
}
