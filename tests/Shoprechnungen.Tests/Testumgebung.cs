/*
 * Setup for every test in the namespace, plus helpers they share. Before the first test it starts
 * an Xvfb display if DISPLAY is unset; after the last it deletes database.sqlite and stops that
 * Xvfb. Wert and Rufe read fields or properties and call methods by name regardless of visibility.
 * FreierPort gives a free loopback port, and TempOrdner gives a new empty folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Shoprechnungen.Tests
{
    /// <summary>
    /// The forms need a display: without DISPLAY an Xvfb of its own is started for the run. The program keeps its
    /// logins and profiles in database.sqlite beside the running exe (here the test host), so each test starts and
    /// ends without that file.
    /// </summary>
    [SetUpFixture]
    public class Testumgebung
    {
        private Process Xvfb;

        public static string SqliteDatei => Application.StartupPath + "\\database.sqlite";

        [OneTimeSetUp]
        public void StarteAnzeige()
        {
            if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"))) { return; }
            // Starts at display 90 and skips every number whose socket or lock file exists.
            int n = 90;
            while (File.Exists("/tmp/.X11-unix/X" + n) || File.Exists("/tmp/.X" + n + "-lock")) { n++; }
            Xvfb = Process.Start(new ProcessStartInfo("Xvfb", ":" + n + " -nolisten tcp") { UseShellExecute = false });
            // Waits up to 100 × 100 ms, about 10 s, for the display socket; if it never appears,
            // the run continues anyway.
            for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + n); i++) { Thread.Sleep(100); }
            // Set for this process, so forms created later use the new display.
            Environment.SetEnvironmentVariable("DISPLAY", ":" + n);
        }

        [OneTimeTearDown]
        public void BeendeAnzeige()
        {
            // File.Delete does nothing for a missing file, so this also works when no test created
            // one.
            File.Delete(SqliteDatei);
            if (Xvfb != null) { Xvfb.Kill(); Xvfb.WaitForExit(); }
        }

        public static void LeereSqlite()
        {
            File.Delete(SqliteDatei);
        }

        public static object Wert(object o, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
            var f = o.GetType().GetField(name, flags);
            // Fields are tried first; with neither a field nor a property of that name,
            // GetProperty returns null and the GetValue call throws.
            return f != null ? f.GetValue(o) : o.GetType().GetProperty(name, flags).GetValue(o);
        }

        public static void Rufe(object o, string methode, params object[] args)
        {
            // Only instance methods are found, and an overloaded name makes GetMethod throw an
            // AmbiguousMatchException.
            o.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static int FreierPort()
        {
            // Port 0 lets the system pick a free port, which is read back before the listener is
            // stopped.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static string TempOrdner()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "shop-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            return ordner;
        }
    }
}
