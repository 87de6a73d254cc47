// Stand-in: the connector to the new WPF shell of the program ("WawiCore"), a host program that this build does not hold.
using System;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.WawiKern
{
    /// <summary>
    /// The way into the new shell of the program. The shell is not part of this build, so it is never available.
    /// </summary>
    public static class WawiCoreConnector
    {
        /// <summary>Whether the new shell runs.</summary>
        public static bool IsAvailable => false;

        /// <summary>Resolves the services registered with the framework's container.</summary>
        public static CYLATRO.Infrastructure.Ioc.InstanceResolver InstanceResolver { get; } = new CYLATRO.Infrastructure.Ioc.InstanceResolver();

        /// <summary>The new shell's window controller; none without the shell.</summary>
        public static CYLATRO.Wawi.Contracts.Shell.IWawiShellController WawiShellController => null;

        /// <summary>The new shell's window; none without the shell.</summary>
        public static IntPtr GetWawiCoreWindowHandle()
        {
            return IntPtr.Zero;
        }

        /// <summary>Tells the new shell that a user has logged in.</summary>
        public static void NewUserLoggedIn(BenutzerKey benutzerKey, MandantKey mandantKey, string machineName)
        {
        }

        /// <summary>Tells the new shell that the categories have changed.</summary>
        public static void KategorienChanged()
        {
        }
    }
}
