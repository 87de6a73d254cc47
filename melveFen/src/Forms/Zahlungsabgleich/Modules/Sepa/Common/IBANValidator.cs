/*
 * Checks an IBAN string in a fixed order and stops at the first failure, returning false with a
 * German reason text and a severity. Validate normalizes the input into the shared _iban field,
 * and every check reads that field, so each check depends on Validate having set it first. The
 * structural checks run first: empty, length, characters, leading letters and the SepaUtil check.
 * After them comes a lookup of the country's IBAN spec. Structural failures report severity 255,
 * spec failures report 1, and success reports 0.
 */
using System.Linq;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal sealed class IBANValidator
{
    private string _iban;

    /// <summary>
    /// Two-letter codes that HasValidCountry compares with the first two characters of the
    /// normalized IBAN.
    /// </summary>
    private static readonly string[] ibanCountries = ["AD", "AE", "AL", "AT", "AZ", "BA", "BE", "BG", "BH", "BR", "BY", "CH", "CR", "CY", "CZ", "DE", "DK", "DO", "EE", "ES", "FI", "FO", "FR", "GB", "GE", "GI", "GL", "GR", "GT", "HR", "HU", "IE", "IL", "IQ", "IS", "IT", "JO", "KW", "KZ", "LB", "LC", "LI", "LT", "LU", "LV", "MC", "MD", "ME", "MK", "MT", "MU", "NL", "NO", "PK", "PL", "PS", "PT", "QA", "RO", "RS", "SA", "SC", "SD", "SE", "SI", "SK", "SM", "ST", "SV", "TL", "TN", "TR", "UA", "VG", "XK"];

    public bool Validate(string iban, out string reasonText, out int severity)
    {
        // Every structural failure below returns with 255; severity is lowered to 1 only once all
        // of those checks pass.
        severity = 255;
        // Normalization removes inner spaces, trims and upper-cases, so " de12 3456 " becomes
        // "DE123456".
        _iban = FormatIBAN(iban);
        if (IsEmpty())
        {
            reasonText = "Keine IBAN angegeben";
            return false;
        }

        if (!HasValidLength())
        {
            reasonText = "IBAN: Ungültige Länge";
            return false;
        }

        if (!HasValidCharacters())
        {
            reasonText = "IBAN: Ungültiges Zeichen";
            return false;
        }

        if (!HasCountry())
        {
            reasonText = "IBAN: Länderkennzeichung fehlt";
            return false;
        }

        if (!HasValidMod97())
        {
            reasonText = "IBAN: Ungültige Prüfsumme";
            return false;
        }

        // From here a failure comes only from the spec lookup, and SepaValidator does not block on
        // severity 1.
        severity = 1;
        if (!GalviraValidation(out reasonText))
        {
            return false;
        }

        severity = 0;
        reasonText = string.Empty;
        return true;
    }

    private static string FormatIBAN(string iban)
    {
        return (iban ?? string.Empty).Replace(" ", string.Empty).Trim().ToUpperInvariant();
    }

    private bool IsEmpty()
    {
        return string.IsNullOrEmpty(_iban);
    }

    private bool HasValidLength()
    {
        // Accepts 11 through 39 characters, so a 10-character value is rejected here before any
        // character check runs.
        return _iban.Length > 10 && _iban.Length < 40;
    }

    private bool HasValidCharacters()
    {
        return System.Text.RegularExpressions.Regex.Match(_iban, "^[A-Z0-9]+$").Success;
    }

    private bool HasCountry()
    {
        // Only requires two leading letters; whether they name a known country is left to the spec
        // lookup.
        return System.Text.RegularExpressions.Regex.Match(_iban, "^[A-Z]{2}").Success;
    }

    private bool HasValidMod97()
    {
        return SepaUtil.IsValidID(_iban);
    }

    private bool HasValidCountry()
    {
        // Takes the first two characters, which HasLength and HasCountry guarantee exist when
        // Validate reaches the later checks.
        var country = _iban[..2];
        return ibanCountries.Contains(country);
    }

    private bool GalviraValidation(out string reasonText)
    {
        // The country spec is looked up by the two-letter prefix, and a null result means the
        // prefix has no spec.
        var iban = SepaIBANSpec.Find(_iban[..2]);
        if (iban == null)
        {
            reasonText = "IBAN: Ungültige Länderkennung (Galvira)";
            return false;
        }

        // The normalized IBAN must have exactly the length the country spec defines, so "DE" plus
        // one character too many fails here even if the checksum passed.
        if (iban.Length != _iban.Length)
        {
            reasonText = "IBAN: Ungültige Länge (Galvira)";
            return false;
        }

        reasonText = string.Empty;
        return true;
    }
}
