// Stand-in (but IsAvailable and InstanceResolver): the connector to the new WPF shell of the program ("WawiCore"), a host program that this build does not hold.
using System;
using CYLATRO.Data.Contracts.Keys;

namespace melveFen.WawiKern
{
    /// <summary>
    /// The way into the core of the program and its new shell. The shell is not part of this build.
    /// </summary>
    public static class WawiCoreConnector
    {
        /// <summary>
        /// Whether the core connector is there: the core of the program has started (<see cref="WawiKernStartup" /> has
        /// loaded its modules), so the instance resolver resolves its services; without it the jobs that need them do
        /// nothing. A worker process has the core without the new shell's window (<see cref="WawiShellController" />).
        /// </summary>
        public static bool IsAvailable { get; internal set; }

        /// <summary>Resolves the services registered with the framework's container.</summary>
        public static CYLATRO.Infrastructure.Ioc.InstanceResolver InstanceResolver { get; } = new CYLATRO.Infrastructure.Ioc.InstanceResolver();

        /// <summary>The new shell's window controller; none without the shell.</summary>
        // Stand-in: the new shell is a host program that this build does not hold.
        public static CYLATRO.Wawi.Contracts.Shell.IWawiShellController WawiShellController => null;

        /// <summary>The new shell's window; none without the shell.</summary>
        // Stand-in: the new shell is a host program that this build does not hold.
        public static IntPtr GetWawiCoreWindowHandle()
        {
            return IntPtr.Zero;
        }

        /// <summary>Tells the new shell that a user has logged in.</summary>
        // Stand-in: the new shell is a host program that this build does not hold.
        public static void NewUserLoggedIn(BenutzerKey benutzerKey, MandantKey mandantKey, string machineName)
        {
        }

        /// <summary>Tells the new shell that the articles' stock has changed (a transfer was saved).</summary>
        // Stand-in: the new shell is a host program that this build does not hold.
        public static void ArtikelChanged(System.Collections.Generic.List<ArtikelKey> artikelKeys)
        {
        }

        /// <summary>Tells the new shell that the categories have changed.</summary>
        // Stand-in: the new shell is a host program that this build does not hold.
        public static void KategorienChanged()
        {
        }
    }
}
