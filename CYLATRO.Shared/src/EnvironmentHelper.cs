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
    }
}
