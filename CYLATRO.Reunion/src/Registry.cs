/*
 * Opens a registry root key in a given view, or by default in the view matching the operating
 * system's bitness.
 */
using System;
using Microsoft.Win32;

namespace CYLATRO.Reunion
{
    public static class Registry
    {
        public static RegistryKey GetRegistryHive(RegistryHive registryHive, RegistryView? registryView = null)
        {
            if (registryView is null)
            {
                // On 64-bit Windows, this reads the 64-bit keys even from a 32-bit process.
                registryView = (System.Environment.Is64BitOperatingSystem) ? RegistryView.Registry64 : RegistryView.Registry32;
            }

            return RegistryKey.OpenBaseKey(registryHive, registryView.Value);
        }
    }
}
