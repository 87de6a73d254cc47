using System.Text.RegularExpressions;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

/// <summary>
/// Checks a BIC as <see cref="IBANValidator"/> checks an IBAN: severity 255 for a wrong format, 1 for what only the
/// library's country list rejects, and 0 on success. An empty BIC is valid, since SEPA transfers need none.
/// </summary>
internal sealed class BICValidator
{
    public bool Validate(string bic, out string reasonText, out int severity)
    {
        severity = 255;
        var value = (bic ?? string.Empty).Replace(" ", string.Empty).Trim().ToUpperInvariant();
        if (value.Length == 0)
        {
            severity = 0;
            reasonText = string.Empty;
            return true;
        }

        if (value.Length != 8 && value.Length != 11)
        {
            reasonText = "BIC: Ungültige Länge";
            return false;
        }

        if (!Regex.IsMatch(value, "^[A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3})?$"))
        {
            reasonText = "BIC: Ungültiges Zeichen";
            return false;
        }

        severity = 1;
        if (SepaIBANSpec.Find(value.Substring(4, 2)) == null)
        {
            reasonText = "BIC: Ungültige Länderkennung (Galvira)";
            return false;
        }

        severity = 0;
        reasonText = string.Empty;
        return true;
    }
}
