using System;
using Microsoft.Win32;
using static mellaRel.StructsAndEnums;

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
            RegistryKey oZweig = eZweig == RegistryNode.CurrentUser ? Microsoft.Win32.Registry.CurrentUser : Microsoft.Win32.Registry.LocalMachine;
            oSchluessel?.Dispose();
            oSchluessel = bAnlegen ? oZweig.CreateSubKey(cPfad) : oZweig.OpenSubKey(cPfad, true);
        }

        /// <summary>Der Wert im gewählten Schlüssel als Text; leer, wenn es ihn nicht gibt.</summary>
        public static string GetValue(string cName)
        {
            if (oSchluessel == null)
                throw new InvalidOperationException("Es ist kein Registry-Schlüssel gewählt (cylatroRegistry.Select).");
            return Convert.ToString(oSchluessel.GetValue(cName, "")) ?? "";
        }
    }
}
