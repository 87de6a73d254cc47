using Microsoft.Win32;

namespace lanvaFen.Registry
{
    /// <summary>
    /// Die Anmeldeprofile in der Registry: je Profil ein Schlüssel unter <see cref="GetProfilePath"/> mit Server, Benutzer und
    /// Passwort (verschleiert).
    /// </summary>
    public class RegistryRepository
    {
        private readonly RegistryKey oZweig;

        private RegistryRepository(RegistryKey oZweig)
        {
            this.oZweig = oZweig;
        }

        /// <summary>Die Profile des angemeldeten Windows-Benutzers.</summary>
        public static RegistryRepository CurrentUserRepository { get; } = new RegistryRepository(Microsoft.Win32.Registry.CurrentUser);

        /// <summary>Pfad der Profile unter dem Zweig des Benutzers.</summary>
        public static string GetProfilePath => @"Software\cylatro-software\Profile";

        /// <summary>Öffnet den Schlüssel unter dem Zweig des Benutzers zum Schreiben; legt ihn an, wenn es ihn nicht gibt.</summary>
        public static RegistryKey GetOrCreateRegistryKey(string cPfad)
        {
            return Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cPfad);
        }

        /// <summary>Der Wert als Text (leer, wenn es ihn nicht gibt); mit <paramref name="bVerschleiert"/> entschleiert.</summary>
        public static string GetString(RegistryKey oSchluessel, string cName, bool bVerschleiert)
        {
            string cWert = oSchluessel.GetValue(cName, "")?.ToString() ?? "";
            return bVerschleiert ? Obfuscator.Deobfuscate(cWert) : cWert;
        }

        /// <summary>Speichert den Text; mit <paramref name="bVerschleiert"/> verschleiert.</summary>
        public static void SetString(RegistryKey oSchluessel, string cName, string cWert, bool bVerschleiert)
        {
            oSchluessel.SetValue(cName, bVerschleiert ? Obfuscator.Obfuscate(cWert) : cWert ?? "");
        }

        /// <summary>
        /// Legt aus den Verbindungsdaten des alten Aufrufs ein erstes Profil "Standard" an, solange es noch keins gibt.
        /// </summary>
        public void AddFirstProfilFromMigration(string cServer, string cBenutzer, string cPasswort)
        {
            if (string.IsNullOrEmpty(cServer))
                return;
            using (RegistryKey oProfile = oZweig.CreateSubKey(GetProfilePath))
            {
                if (oProfile.GetSubKeyNames().Length > 0)
                    return;
                using (RegistryKey oProfil = oProfile.CreateSubKey("Standard"))
                {
                    SetString(oProfil, "Server", cServer, false);
                    SetString(oProfil, "Benutzer", cBenutzer, false);
                    SetString(oProfil, "Passwort", cPasswort, true);
                }
            }
        }
    }
}
