using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Wawi
{
    /// <summary>
    /// Does what the old native main program did with QuadeDor.CQuadeDor: creates the main window, hands its handle to
    /// CYLATRO_TestDLL, logs in with CYLATRO_Login, then calls the CYLATRO_* entry point named on the command line.
    /// The entry points are called by name, so this start compiles while CQuadeDor comes into the build file by file.
    /// </summary>
    /// <remarks>
    /// Command line: <c>Wawi.exe CYLATRO_Xxx SRV=server DBN=database DBU=dbuser DBP=dbpassword benutzer=user passwort=password [profil=name] [name=value ...]</c>.
    /// The entry point's parameters are filled by name from the name=value pairs (SRV, DBN, DBU, DBP, kBenutzer, …).
    /// </remarks>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            try
            {
                return Run(args);
            }
            catch (Exception ex)
            {
                // A missing entry point or an unreachable database is reported, not thrown at the user.
                return Fail(ex.Message);
            }
        }

        private static int Run(string[] args)
        {
            // What the program traces (the entry points it runs, why a login fails) goes to the error output.
            Trace.Listeners.Add(new TextWriterTraceListener(Console.Error));
            Trace.AutoFlush = true;
            string entryPoint = args.FirstOrDefault(a => !a.Contains("="));
            var values = args.Where(a => a.Contains("=")).Select(a => a.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0], p => p[1], StringComparer.OrdinalIgnoreCase);
            if (entryPoint == null || !entryPoint.StartsWith("CYLATRO_"))
            {
                return Fail("Aufruf: Wawi.exe CYLATRO_<Einsprung> SRV=… DBN=… DBU=… DBP=… benutzer=… passwort=… [profil=…] [Name=Wert …]");
            }

            Type quadeDor = Type.GetType("QuadeDor.CQuadeDor, QuadeDor");
            if (quadeDor == null)
            {
                return Fail("QuadeDor.CQuadeDor ist noch nicht im Build.");
            }
            object core = Activator.CreateInstance(quadeDor);

            Application.EnableVisualStyles();
            using (var mainWindow = new Form { Text = "Wawi" })
            {
                object[] testArgs = { null, mainWindow.Handle.ToInt32(), null, 0 };
                if ((int)Call(core, "CYLATRO_TestDLL", testArgs) != 1)
                {
                    return Fail("CYLATRO_TestDLL: " + testArgs[0]);
                }

                // WPF (the login dialog) runs on Windows only; under mono the login runs without its dialog.
                bool showGui = Type.GetType("Mono.Runtime") == null;
                object[] loginArgs = { Get(values, "profil"), Get(values, "DBN"), Get(values, "benutzer"), Get(values, "passwort"), showGui,
                    Get(values, "SRV"), Get(values, "DBU"), Get(values, "DBP"), null, null, 0 };
                if ((int)Call(core, "CYLATRO_Login", loginArgs) != 0 || (string)loginArgs[8] != "OK")
                {
                    return Fail("Anmeldung an der Datenbank " + Get(values, "DBN") + " auf " + Get(values, "SRV") + " fehlgeschlagen: " + loginArgs[8]);
                }

                MethodInfo method = quadeDor.GetMethod(entryPoint);
                if (method == null)
                {
                    return Fail(entryPoint + " ist noch nicht im Build.");
                }
                var missing = method.GetParameters().Where(p => !p.IsOut && !values.ContainsKey(p.Name)).Select(p => p.Name).ToList();
                if (missing.Count > 0)
                {
                    return Fail(entryPoint + " braucht noch: " + string.Join(", ", missing));
                }
                object[] callArgs = method.GetParameters()
                    .Select(p => p.IsOut ? null : Convert.ChangeType(values[p.Name], p.ParameterType)).ToArray();
                int result = (int)Call(core, entryPoint, callArgs);

                // The end of the main program: it asks whether it may close, which waits for the passes of the
                // workers that an entry point started.
                int.TryParse(Get(values, "kBenutzer"), out int kBenutzer);
                Call(core, "CYLATRO_ValidateClosing", new object[] { Get(values, "SRV"), Get(values, "DBN"), Get(values, "DBU"), Get(values, "DBP"), kBenutzer });
                return result;
            }
        }

        private static object Call(object core, string name, object[] args)
        {
            MethodInfo method = core.GetType().GetMethod(name);
            if (method == null)
            {
                throw new MissingMethodException(core.GetType().FullName, name);
            }
            try
            {
                return method.Invoke(core, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private static string Get(IDictionary<string, string> values, string name)
        {
            return values.TryGetValue(name, out string value) ? value : string.Empty;
        }

        private static int Fail(string message)
        {
            Console.Error.WriteLine(message);
            return 1;
        }
    }
}
