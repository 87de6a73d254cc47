using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using mellaRel.StructsAndEnums;

namespace lanvaFen
{
    /// <summary>
    /// Liest Werte aus einem gewählten Schlüssel der Registry.
    /// </summary>
    public static class cylatroRegistry
    {
        private static RegistryKey oSchluessel;

        /// <summary>Wählt den Schlüssel unter dem Zweig; mit <paramref name="bAnlegen"/> wird er angelegt, wenn es ihn nicht gibt.</summary>
        public static void Select(RegistryNode eZweig, string cPfad, bool bAnlegen)
        {
            RegistryKey oZweig = eZweig == RegistryNode.CURRENT_USER ? Microsoft.Win32.Registry.CurrentUser : Microsoft.Win32.Registry.LocalMachine;
            oSchluessel?.Dispose();
            oSchluessel = bAnlegen ? oZweig.CreateSubKey(cPfad) : oZweig.OpenSubKey(cPfad, true);
        }

        /// <summary>Wählt den Schlüssel unter dem Zweig, ohne ihn anzulegen.</summary>
        public static void Select(RegistryNode eZweig, string cPfad)
        {
            if (eZweig == RegistryNode.Machine_And_User)
            {
                Select(RegistryNode.CURRENT_USER, cPfad, false);
                if (oSchluessel != null)
                    return;
            }
            Select(eZweig, cPfad, false);
        }

        /// <summary>Wählt den Zweig selbst, etwa um nach seinen Unterschlüsseln zu fragen.</summary>
        public static void Select(RegistryNode eZweig)
        {
            Select(eZweig, "", false);
        }

        /// <summary>Der Wert im gewählten Schlüssel als Text; leer, wenn es ihn oder den Schlüssel nicht gibt.</summary>
        public static string Get(string cName)
        {
            return oSchluessel == null ? "" : GetValue(cName);
        }

        private static RegistryKey Gewaehlt
        {
            get
            {
                if (oSchluessel == null)
                    throw new InvalidOperationException("Es ist kein Registry-Schlüssel gewählt (cylatroRegistry.Select).");
                return oSchluessel;
            }
        }

        /// <summary>Der Wert im gewählten Schlüssel als Text; leer, wenn es ihn nicht gibt.</summary>
        public static string GetValue(string cName)
        {
            return Convert.ToString(Gewaehlt.GetValue(cName, "")) ?? "";
        }

        /// <summary>Speichert den Text unter dem Namen im gewählten Schlüssel.</summary>
        public static void Set(string cName, string cWert)
        {
            Gewaehlt.SetValue(cName, cWert ?? "");
        }

        /// <summary>Die Namen der Werte im gewählten Schlüssel.</summary>
        public static List<string> GetValueNames()
        {
            return Gewaehlt.GetValueNames().ToList();
        }

        /// <summary>Die Namen der Unterschlüssel des gewählten Schlüssels.</summary>
        public static string[] GetSubKeyNames()
        {
            return Gewaehlt.GetSubKeyNames();
        }

        public static bool SubKeyExists(string cName)
        {
            using (RegistryKey oUnterschluessel = Gewaehlt.OpenSubKey(cName))
                return oUnterschluessel != null;
        }

        /// <summary>Legt den Unterschlüssel unter dem gewählten an, wenn es ihn nicht gibt.</summary>
        public static void CreateSubKey(string cName)
        {
            Gewaehlt.CreateSubKey(cName)?.Dispose();
        }

        /// <summary>Löscht den Unterschlüssel; fehlt er, wirft es nur mit <paramref name="bFehlerWennFehlt"/>.</summary>
        public static void DeleteSubKey(string cName, bool bFehlerWennFehlt)
        {
            Gewaehlt.DeleteSubKey(cName, bFehlerWennFehlt);
        }

        /// <summary>Schreibt die Änderungen am gewählten Schlüssel sofort.</summary>
        public static void Flush()
        {
            Gewaehlt.Flush();
        }
    }
}
