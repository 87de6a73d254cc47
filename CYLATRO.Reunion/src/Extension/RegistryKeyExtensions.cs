/*
 * Adds a typed registry read that opens a subkey, fetches a named value, and returns it only if it
 * already has the requested type, otherwise the default.
 */
using Microsoft.Win32;
using System;

namespace CYLATRO.Reunion.Extension
{
    public static class RegistryKeyExtensions
    {
        public static T GetSubValue<T>(this RegistryKey hive, string path, string key, T @default)
        {
            try
            {
                using RegistryKey subkey = hive.OpenSubKey(path);

                if (subkey != null)
                {
                    object value = subkey.GetValue(key, @default);

                    // The value is not converted, so a DWORD value read with T as string yields
                    // the default.
                    if (value is T)
                    {
                        return (T)value;
                    }
                }
            }
            catch (Exception)
            {

            }

            // Also reached after an exception, such as denied access.
            return @default;
        }
    }
}
