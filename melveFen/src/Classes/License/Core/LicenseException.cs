using System;

namespace melveFen.Classes.License.Core
{
    /// <summary>
    /// Raised when a module's licence is invalid or has expired.
    /// </summary>
    public class LicenseException : CYLATRO.Shared.Exceptions.SolvableException
    {
        public LicenseException(string cTitle, string cDescription) : base(cTitle, cDescription) { }

        /// <summary>
        /// Erstellt eine LicenseException
        /// </summary>
        /// <param name="modulName">Modul zu welchem die Exception gehört</param>
        /// <param name="expirationDate">Ablaufsdatum der Lizenz</param>
        /// <returns>
        ///     Gibt eine LicenseException mit Ablaufsdatum zurück.
        ///     Erstellt eine LicenseException ohne Ablaufsdatum wenn das Ablaufsdatum fehlt
        /// </returns>
        public static LicenseException CreateForModul(string modulName, DateTime? expirationDate)
        {
            // With no expiry date known, the licence is reported as invalid rather than expired.
            if (expirationDate == null)
                return new LicenseException($"Lizenzfehler - {modulName}", $"Die Lizenz für '{modulName}' ist ungültig.");
            else
            {
                // An expiry date is given, so the title says "expired" and the description
                // includes the date. It is formatted with the current culture's default DateTime
                // format, so time of day is shown too.
                return new LicenseException($"Lizenz abgelaufen - {modulName}",
                    $"Die Lizenz für '{modulName}' ist am {expirationDate.Value} abgelaufen."
                );
            }
        }
    }
}
